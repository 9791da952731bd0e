/*
 * Entity for one contact status, reachable from the CrmAcaoLogContato and CrmCampanhaAcaoItem rows
 * that carry its IdStatusContato.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_ACAO_CONTATO_STATUS.
/// </summary>
public partial class CrmAcaoContatoStatus
{
    /// <summary>
    /// Both collections start as empty HashSets, so a new status has none and never a null
    /// collection.
    /// </summary>
    public CrmAcaoContatoStatus()
    {
        CrmAcaoLogContatos = new HashSet<CrmAcaoLogContato>();
        CrmCampanhaAcaoItems = new HashSet<CrmCampanhaAcaoItem>();
    }

    public int IdStatusContato { get; set; }

    public string DescStatusContato { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public virtual ICollection<CrmAcaoLogContato> CrmAcaoLogContatos { get; set; }

    public virtual ICollection<CrmCampanhaAcaoItem> CrmCampanhaAcaoItems { get; set; }
}
