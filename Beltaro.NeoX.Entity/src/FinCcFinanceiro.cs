/*
 * Maps one FinCcFinanceiro row in which several facts come twice, once suffixed Rede and once Tef:
 * payment and forecast dates, status ids and texts, and gross and net values. Both status ids
 * point at FinCcStatusParcela, which keeps a matching collection for each. The row may also link
 * to a FinCcVendum and a FinReceberCartaoParcela, and it owns FinCcFinanceiroDivergencium rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_FINANCEIRO.
/// </summary>
public partial class FinCcFinanceiro
{
    public FinCcFinanceiro()
    {
        FinCcFinanceiroDivergencia = new HashSet<FinCcFinanceiroDivergencium>();
    }

    public int IdCcFinanceiro { get; set; }

    public int ChaveLotePagamento { get; set; }

    public int ChaveLoteVenda { get; set; }

    /// <summary>
    /// ChaveLoteVendaSubstituto is non-nullable like the other two Chave fields, so all three read
    /// 0 on a new instance.
    /// </summary>
    public int ChaveLoteVendaSubstituto { get; set; }

    public DateTime? DataCcMov { get; set; }

    public DateTime? DataPagamentoRede { get; set; }

    public DateTime? DataPagamentoTef { get; set; }

    public DateTime? DataPrevisaoPagamentoRede { get; set; }

    public DateTime? DataPrevisaoPagamentoTef { get; set; }

    /// <summary>
    /// Each Rede or Tef status is held both as a key here and as text in StatusParcelaRede or
    /// StatusParcelaTef. The two are set separately, and nothing in this class keeps them in step.
    /// </summary>
    public int? IdCcStatusParcelaRede { get; set; }

    public int? IdCcStatusParcelaTef { get; set; }

    public int? IdCcUsuarioMov { get; set; }

    public int? IdCcVenda { get; set; }

    /// <summary>
    /// IdDocMov, IdTransacao and IdCcUsuarioMov have no navigation here and stay raw ids.
    /// </summary>
    public int? IdDocMov { get; set; }

    public int? IdFinReceberCartaoParcela { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdTransacao { get; set; }

    /// <summary>
    /// IndicaAntecipacao is a non-nullable flag while ValorAntecipacao is nullable. A row can
    /// therefore be flagged with no amount, or hold an amount while the flag is false.
    /// </summary>
    public bool IndicaAntecipacao { get; set; }

    public bool IndicaCanceladoOrigem { get; set; }

    public string? LoteVenda { get; set; }

    public byte LxCcStatusFinanceiro { get; set; }

    public int? NumeroParcela { get; set; }

    public string? StatusParcelaRede { get; set; }

    public string? StatusParcelaTef { get; set; }

    public decimal? ValorAntecipacao { get; set; }

    public decimal? ValorBrutoRede { get; set; }

    public decimal? ValorBrutoTef { get; set; }

    public decimal? ValorLiquidoRede { get; set; }

    public decimal? ValorLiquidoTef { get; set; }

    /// <summary>
    /// Both navigations target FinCcStatusParcela. The Rede one matches
    /// FinCcFinanceiroIdCcStatusParcelaRedeNavigations and the Tef one matches
    /// FinCcFinanceiroIdCcStatusParcelaTefNavigations.
    /// </summary>
    public virtual FinCcStatusParcela? IdCcStatusParcelaRedeNavigation { get; set; }

    public virtual FinCcStatusParcela? IdCcStatusParcelaTefNavigation { get; set; }

    public virtual FinCcVendum? IdCcVendaNavigation { get; set; }

    public virtual FinReceberCartaoParcela? IdFinReceberCartaoParcelaNavigation { get; set; }

    public virtual ICollection<FinCcFinanceiroDivergencium> FinCcFinanceiroDivergencia { get; set; }
}
