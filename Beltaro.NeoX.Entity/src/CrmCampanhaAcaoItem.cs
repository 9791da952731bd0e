/*
 * Entity for one CrmPfj within one CrmCampanhaAcao, with a required contact status, an optional
 * CrmCarteira and feedback, sale figures and the logs, sales and events under it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO_ITEM.
/// </summary>
public partial class CrmCampanhaAcaoItem
{
    /// <summary>
    /// The three child collections start empty; CrmAcaoLogContato and CrmCampanhaAcaoVendum point
    /// back here through a navigation named Id.
    /// </summary>
    public CrmCampanhaAcaoItem()
    {
        CrmAcaoLogContatos = new HashSet<CrmAcaoLogContato>();
        CrmCampanhaAcaoVenda = new HashSet<CrmCampanhaAcaoVendum>();
        CrmEventoAcaoItems = new HashSet<CrmEventoAcaoItem>();
    }

    public int IdAcaoCampanha { get; set; }

    public long IdCrmPfj { get; set; }

    public DateTime? DataAdicaoItem { get; set; }

    /// <summary>
    /// IdCarteira and IdFeedback are nullable with nullable navigations, while IdStatusContato and
    /// its navigation are required.
    /// </summary>
    public int? IdCarteira { get; set; }

    public int? IdFeedback { get; set; }

    public int IdBeltaro { get; set; }

    public int IdStatusContato { get; set; }

    /// <summary>
    /// The Indica flags are plain bools, false on a new item.
    /// </summary>
    public bool IndicaAdicaoManual { get; set; }

    public bool IndicaCompra { get; set; }

    public bool IndicaEnvio { get; set; }

    public bool IndicaGrupoDeControle { get; set; }

    public bool IndicaSobreposicao { get; set; }

    public byte? LxRetornoEmailSms { get; set; }

    public int? NumeroCupomVale { get; set; }

    /// <summary>
    /// QtdComprasTotal and QtdItensTotal read 0 when new, while VlrComprasTotal is nullable and
    /// reads null.
    /// </summary>
    public int QtdComprasTotal { get; set; }

    public int QtdItensTotal { get; set; }

    public decimal? VlrComprasTotal { get; set; }

    public virtual CrmCampanhaAcao IdAcaoCampanhaNavigation { get; set; } = null!;

    public virtual CrmCarteira? IdCarteiraNavigation { get; set; }

    public virtual CrmPfj IdCrmPfjNavigation { get; set; } = null!;

    public virtual CrmAcaoContatoFeedback? IdFeedbackNavigation { get; set; }

    public virtual CrmAcaoContatoStatus IdStatusContatoNavigation { get; set; } = null!;

    public virtual ICollection<CrmAcaoLogContato> CrmAcaoLogContatos { get; set; }

    public virtual ICollection<CrmCampanhaAcaoVendum> CrmCampanhaAcaoVenda { get; set; }

    public virtual ICollection<CrmEventoAcaoItem> CrmEventoAcaoItems { get; set; }
}
