/*
 * Entity for one campaign with its dates, status, forecasts, an optional TbcBandeiraRede, its
 * actions and at most one CrmCampanhaGeracaoAutomatica.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA.
/// </summary>
public partial class CrmCampanha
{
    public CrmCampanha()
    {
        CrmCampanhaAcaos = new HashSet<CrmCampanhaAcao>();
    }

    public int IdCampanha { get; set; }

    public DateTime? DataElaboracao { get; set; }

    /// <summary>
    /// DataInicio and DataFim are both nullable, and nothing in this class keeps the start before
    /// the end.
    /// </summary>
    public DateTime? DataFim { get; set; }

    public DateTime? DataInicio { get; set; }

    public string DescCampanha { get; set; } = null!;

    public int? IdBandeiraRede { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxStatus { get; set; }

    public string? Obs { get; set; }

    /// <summary>
    /// Nullable decimals, so an unset forecast reads null, not 0.
    /// </summary>
    public decimal? PrevisaoCusto { get; set; }

    public decimal? PrevisaoReceita { get; set; }

    public virtual TbcBandeiraRede? IdBandeiraRedeNavigation { get; set; }

    /// <summary>
    /// A single reference, not a collection; CrmCampanhaGeracaoAutomatica carries IdCampanha back
    /// to this row.
    /// </summary>
    public virtual CrmCampanhaGeracaoAutomatica? CrmCampanhaGeracaoAutomatica { get; set; }

    public virtual ICollection<CrmCampanhaAcao> CrmCampanhaAcaos { get; set; }
}
