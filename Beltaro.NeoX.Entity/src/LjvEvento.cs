/*
 * Describes one LjvEvento that runs from DataInicio to DataFim with a LxStatusEvento. It belongs
 * to a TbcBandeiraRede, a TbcGrupoEconomico and an LjvLoja, and lists its LjvEventoRomaneio rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class LjvEvento
{
    public int IdBeltaro { get; set; }

    /// <summary>
    /// IdMelravia pairs with IdMelraviaNavigation, which is typed TbcGrupoEconomico, and
    /// IdLojaEvento pairs with IdLojaEventoNavigation, which is typed LjvLoja.
    /// </summary>
    public int IdMelravia { get; set; }

    public long IdEvento { get; set; }

    public int IdLojaEvento { get; set; }

    public byte LxStatusEvento { get; set; }

    public DateTime DataInicio { get; set; }

    public DateTime DataFim { get; set; }

    public string DescEvento { get; set; } = null!;

    public int IdBandeiraRede { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

    public virtual LjvLoja IdLojaEventoNavigation { get; set; } = null!;

    public virtual ICollection<LjvEventoRomaneio> LjvEventoRomaneios { get; set; } = new HashSet<LjvEventoRomaneio>();
}
