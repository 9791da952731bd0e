/*
 * Entity tying one loaded sale, CrmCargaLojaVendum, to one customer's campaign action item.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO_VENDA.
/// </summary>
public partial class CrmCampanhaAcaoVendum
{
    public int IdAtendimentoCarga { get; set; }

    public int IdAcaoCampanha { get; set; }

    public long IdCrmPfj { get; set; }

    public int IdBeltaro { get; set; }

    public virtual CrmCargaLojaVendum IdAtendimentoCargaNavigation { get; set; } = null!;

    /// <summary>
    /// Navigates to a CrmCampanhaAcaoItem, which has the same IdAcaoCampanha and IdCrmPfj fields as
    /// this row.
    /// </summary>
    public virtual CrmCampanhaAcaoItem Id { get; set; } = null!;
}
