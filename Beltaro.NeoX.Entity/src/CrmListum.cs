/*
 * Describes one list tied to a TbcBandeiraRede. It holds a description, optional simulation and
 * generation dates, an optional note, nine int counts, a byte LxTipoBo and three optional filter
 * strings. It also holds its CrmListaFiltro entries and the CrmCampanhaAcao rows that use it. The
 * counts are stored values and are not computed from the filters here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmListum
{
    public CrmListum()
    {
        CrmCampanhaAcaos = new HashSet<CrmCampanhaAcao>();
        CrmListaFiltros = new HashSet<CrmListaFiltro>();
    }

    public int IdBeltaro { get; set; }

    public int IdLista { get; set; }

    public int IdBandeiraRede { get; set; }

    public string DescListaCrm { get; set; } = null!;

    public DateTime? DataSimulacaoLista { get; set; }

    public DateTime? DataGeracaoLista { get; set; }

    public string? ObsGeracao { get; set; }

    /// <summary>
    /// ContagemTotal and the eight other counts default to zero, so a list that was never counted
    /// reads the same as an empty one.
    /// </summary>
    public int ContagemTotal { get; set; }

    public int ContagemComEmail { get; set; }

    public int ContagemComTelefone { get; set; }

    public int ContagemComEndereco { get; set; }

    public int ContagemAceitaEmail { get; set; }

    public int ContagemAceitaSms { get; set; }

    public int ContagemAceitaTelefonema { get; set; }

    public int ContagemAceitaEmailsParceiros { get; set; }

    public int ContagemAceitaCorrespondencia { get; set; }

    public string? ComandoFiltro { get; set; }

    public byte LxTipoBo { get; set; }

    public string? ComandoFiltroTraduzido { get; set; }

    public string? ComandoFiltroSerializado { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual ICollection<CrmCampanhaAcao> CrmCampanhaAcaos { get; set; } = new List<CrmCampanhaAcao>();

    public virtual ICollection<CrmListaFiltro> CrmListaFiltros { get; set; } = new List<CrmListaFiltro>();
}
