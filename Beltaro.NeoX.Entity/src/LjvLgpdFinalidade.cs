/*
 * Represents one finalidade entry (Codigo, Descricao) that belongs to a single LjvLgpdAmbiente and
 * group, with optional server id and transfer date. Client-level rows reference it through
 * LjvClienteLgpdFinalidades.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public partial class LjvLgpdFinalidade
{
    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    public int? IdBandeiraRede { get; set; }

    public long IdLgpdFinalidade { get; set; }

    /// <summary>
    /// Named IdAmbiente rather than IdLgpdAmbiente, yet it points to LjvLgpdAmbiente through
    /// IdAmbienteNavigation and populates LjvLgpdAmbiente.LjvLgpdFinalidades.
    /// </summary>
    public long IdAmbiente { get; set; }

    public string Codigo { get; set; } = null!;

    public string Descricao { get; set; } = null!;

    public string? IdServer { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual LjvLgpdAmbiente IdAmbienteNavigation { get; set; } = null!;

    public virtual TbcBandeiraRede? IdBandeiraRedeNavigation { get; set; }

    public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

    public virtual ICollection<LjvClienteLgpdFinalidade> LjvClienteLgpdFinalidades { get; set; } = new HashSet<LjvClienteLgpdFinalidade>();
}
