/*
 * Entity for one contact feedback entry, together with the CrmAcaoLogContato and
 * CrmCampanhaAcaoItem rows that carry its IdFeedback.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_ACAO_CONTATO_FEEDBACK.
/// </summary>
public partial class CrmAcaoContatoFeedback
{
    /// <summary>
    /// Both collections start empty, so callers can add to them at once without a null check.
    /// </summary>
    public CrmAcaoContatoFeedback()
    {
        CrmAcaoLogContatos = new HashSet<CrmAcaoLogContato>();
        CrmCampanhaAcaoItems = new HashSet<CrmCampanhaAcaoItem>();
    }

    public int IdFeedback { get; set; }

    public string DescFeedback { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public virtual ICollection<CrmAcaoLogContato> CrmAcaoLogContatos { get; set; }

    public virtual ICollection<CrmCampanhaAcaoItem> CrmCampanhaAcaoItems { get; set; }
}
