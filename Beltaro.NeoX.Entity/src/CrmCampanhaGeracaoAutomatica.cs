/*
 * Entity for one CrmCampanha naming a required base action, an optional second action and the
 * dates, description and operator message kept with them.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_GERACAO_AUTOMATICA.
/// </summary>
public partial class CrmCampanhaGeracaoAutomatica
{
    public int IdCampanha { get; set; }

    public DateTime? DataFim { get; set; }

    public DateTime? DataGeracaoLista { get; set; }

    public DateTime? DataInicio { get; set; }

    public string DescAcaoCampanha { get; set; } = null!;

    public int IdAcaoBase { get; set; }

    /// <summary>
    /// Nullable, so a row can exist with only its base action; CrmCampanhaAcao lists these rows in
    /// two separate collections, one per link.
    /// </summary>
    public int? IdAcaoCampanha { get; set; }

    public int IdBeltaro { get; set; }

    public string? MsgParaOperador { get; set; }

    public virtual CrmCampanhaAcao IdAcaoBaseNavigation { get; set; } = null!;

    public virtual CrmCampanhaAcao? IdAcaoCampanhaNavigation { get; set; }

    public virtual CrmCampanha IdCampanhaNavigation { get; set; } = null!;
}
