/*
 * Maps LX_CRM.CRM_PROCESSAMENTO_RFV, one processing run with a movement-date window, start and
 * finish times (all nullable) and three bool flags. It has no navigations.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_PROCESSAMENTO_RFV.
/// </summary>
public partial class CrmProcessamentoRfv
{
    public int IdProcessoRfv { get; set; }

    public DateTime? DataMovimentoFim { get; set; }

    public DateTime? DataMovimentoIni { get; set; }

    public DateTime? FinalProcessamento { get; set; }

    public int IdBeltaro { get; set; }

    public bool IndicaFimDeMes { get; set; }

    public bool IndicaProcessamentoAtual { get; set; }

    public bool IndicaUltimoMovimentoAno { get; set; }

    public DateTime? InicioProcessamento { get; set; }
}
