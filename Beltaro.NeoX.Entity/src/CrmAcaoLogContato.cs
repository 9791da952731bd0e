/*
 * Entity for one contact attempt on a campaign action item, tied to a CrmCarteira, a required
 * status and an optional feedback.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_ACAO_LOG_CONTATO.
/// </summary>
public partial class CrmAcaoLogContato
{
    public int IdLogContato { get; set; }

    public string? ComentarioOperador { get; set; }

    public bool ConseguiuContato { get; set; }

    public DateTime? DataHoraContato { get; set; }

    public DateTime? DataRemarcacao { get; set; }

    public int IdAcaoCampanha { get; set; }

    public int IdCarteira { get; set; }

    public long IdCrmPfj { get; set; }

    /// <summary>
    /// Nullable, as is its navigation, so a log may have no feedback, while IdStatusContato and its
    /// navigation are required.
    /// </summary>
    public int? IdFeedback { get; set; }

    public int IdBeltaro { get; set; }

    public int IdStatusContato { get; set; }

    public byte? LxMeioComunicacao { get; set; }

    public virtual CrmCarteira IdCarteiraNavigation { get; set; } = null!;

    public virtual CrmAcaoContatoFeedback? IdFeedbackNavigation { get; set; }

    public virtual CrmAcaoContatoStatus IdStatusContatoNavigation { get; set; } = null!;

    /// <summary>
    /// CrmCampanhaAcaoItem has no single id field; it holds IdAcaoCampanha and IdCrmPfj, the same
    /// pair of fields this row carries.
    /// </summary>
    public virtual CrmCampanhaAcaoItem Id { get; set; } = null!;
}
