/*
 * Carries one FIN_RECEBER_CARTAO row as properties, with a required FinAdmCartao navigation and
 * optional FinContaCorrente and FinContum navigations. It also has collections of FinCcVendum,
 * historico, parcela and rateio rows. Non-nullable value fields start at 0 or false, and required
 * strings at null, until assigned.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CARTAO.
/// </summary>
public partial class FinReceberCartao
{
    public FinReceberCartao()
    {
        // All four collections start empty so children can be added to a new row before saving; a
        // HashSet ignores a second Add of the same instance.
        FinCcVenda = new HashSet<FinCcVendum>();
        FinReceberCartaoHistoricos = new HashSet<FinReceberCartaoHistorico>();
        FinReceberCartaoParcelas = new HashSet<FinReceberCartaoParcela>();
        FinReceberCartaoRateios = new HashSet<FinReceberCartaoRateio>();
    }

    public int IdReceberCartao { get; set; }

    public decimal CambioEmissao { get; set; }

    public string? CvCartao { get; set; }

    public DateTime? DataReferencia { get; set; }

    public string? DescricaoOperacao { get; set; }

    public DateTime? Emissao { get; set; }

    public int? ExIdDocumentoLojaOrigem { get; set; }

    public string? Fatura { get; set; }

    /// <summary>
    /// Plain int with a required navigation, so a new instance holds 0 here and must get a real id
    /// before saving.
    /// </summary>
    public int IdAdmCartao { get; set; }

    public int? IdContaCorrenteReceber { get; set; }

    public int? IdContaDespesaTaxaAdministracao { get; set; }

    public int? IdContaReceita { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdDocMovResumoCancelamento { get; set; }

    public int? IdDocumentoTipo { get; set; }

    public int? IdFilialPfj { get; set; }

    public int? IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdMatrizContabilPfj { get; set; }

    public int? IdMoedaIndicador { get; set; }

    /// <summary>
    /// Held as text rather than int, unlike most Id fields here, so comparisons with numeric ids
    /// need conversion.
    /// </summary>
    public string? IdPedidoDigital { get; set; }

    public int? IdPfj { get; set; }

    public string? IdTransacao { get; set; }

    public bool IndicaAgendaPagamento { get; set; }

    public bool IndicaCancelado { get; set; }

    /// <summary>
    /// A bool here, whereas FinImportacaoDoc holds IndicaTef as a nullable string, so copying
    /// between the two needs an explicit conversion.
    /// </summary>
    public bool IndicaTef { get; set; }

    /// <summary>
    /// Non-nullable bytes start at 0, while LxIdTipoPgto can stay NULL.
    /// </summary>
    public byte LxCcStatusVenda { get; set; }

    public byte? LxIdTipoPgto { get; set; }

    public byte LxTipoIntegracao { get; set; }

    public string? NrAprovacaoCartao { get; set; }

    public string? NrCartao { get; set; }

    public string? NumeroAtendimento { get; set; }

    public string? Observacao { get; set; }

    /// <summary>
    /// Required text rather than a number, so it must be parsed before arithmetic, and string order
    /// puts "10" before "9".
    /// </summary>
    public string QtdeTotalParcela { get; set; } = null!;

    public string? Serie { get; set; }

    /// <summary>
    /// Every amount below is decimal?, so arithmetic with a null operand yields null: 100m - null
    /// is null.
    /// </summary>
    public decimal? TaxaAdministracao { get; set; }

    public decimal? TaxaAdministracaoPadrao { get; set; }

    public decimal? TaxaAdministracaoPercentual { get; set; }

    public decimal? TotalValorMov { get; set; }

    public decimal? TotalValorMovPadrao { get; set; }

    public decimal? ValorEmAberto { get; set; }

    public decimal? ValorOriginal { get; set; }

    public decimal? ValorOriginalPadrao { get; set; }

    /// <summary>
    /// Non-nullable navigation that still reads null until EF Core loads the FinAdmCartao, for
    /// example with Include.
    /// </summary>
    public virtual FinAdmCartao IdAdmCartaoNavigation { get; set; } = null!;

    public virtual FinContaCorrente? IdContaCorrenteReceberNavigation { get; set; }

    public virtual FinContum? IdContaDespesaTaxaAdministracaoNavigation { get; set; }

    public virtual FinContum? IdContaReceitaNavigation { get; set; }

    public virtual ICollection<FinCcVendum> FinCcVenda { get; set; }

    public virtual ICollection<FinReceberCartaoHistorico> FinReceberCartaoHistoricos { get; set; }

    public virtual ICollection<FinReceberCartaoParcela> FinReceberCartaoParcelas { get; set; }

    public virtual ICollection<FinReceberCartaoRateio> FinReceberCartaoRateios { get; set; }
}
