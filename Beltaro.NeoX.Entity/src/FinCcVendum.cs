/*
 * Maps one FinCcVendum row that records one sale from two sides, with Rede and Tef variants of the
 * card number, codes, status, capture type, instalment type and count, fees, and gross and net
 * values. FinCcStatusTransacao, FinCcTipoCaptura, FinCcTipoParcelamento and FinTefBandeira are
 * each reached twice, once per side. The first three keep a matching inverse collection per side,
 * while FinCcTipoTerminal is reached once. The row may link to a FinReceberCartao, and it owns
 * FinCcFinanceiro and FinCcVendaDivergencium rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_VENDA.
/// </summary>
public partial class FinCcVendum
{
    /// <summary>
    /// Both child sets start empty, so a new sale can take financial and divergence rows without
    /// null checks.
    /// </summary>
    public FinCcVendum()
    {
        FinCcFinanceiros = new HashSet<FinCcFinanceiro>();
        FinCcVendaDivergencia = new HashSet<FinCcVendaDivergencium>();
    }

    public int IdCcVenda { get; set; }

    /// <summary>
    /// ChaveLoteVenda is non-nullable and reads 0 on a new instance, while most other sale fields
    /// start null.
    /// </summary>
    public int ChaveLoteVenda { get; set; }

    public string? Cnpj { get; set; }

    public string? CodBandeiraRede { get; set; }

    public string? CodBandeiraTef { get; set; }

    public int? CodGrupo { get; set; }

    public string? CodRede { get; set; }

    public int? CodTerminal { get; set; }

    public string? CodTransacaoRede { get; set; }

    public string? CodTransacaoTef { get; set; }

    public string? CodigoAutorizacao { get; set; }

    public DateTime? DataCcMov { get; set; }

    public DateTime? DataVenda { get; set; }

    /// <summary>
    /// Each Rede or Tef lookup key here has a matching text field further down; for example,
    /// IdCcStatusTransacaoRede pairs with StatusTransacaoRede. Key and text are set separately, and
    /// nothing in this class keeps them in step.
    /// </summary>
    public int? IdCcStatusTransacaoRede { get; set; }

    public int? IdCcStatusTransacaoTef { get; set; }

    public int? IdCcTipoCapturaRede { get; set; }

    public int? IdCcTipoCapturaTef { get; set; }

    public int? IdCcTipoParcelamentoRede { get; set; }

    public int? IdCcTipoParcelamentoTef { get; set; }

    public int? IdCcTipoTerminal { get; set; }

    public int? IdCcUsuarioMov { get; set; }

    /// <summary>
    /// Unlike the other Id properties, these two are strings. They are the keys behind the two
    /// FinTefBandeira navigations, while CodBandeiraRede and CodBandeiraTef are separate plain
    /// strings.
    /// </summary>
    public string? IdCodTefBandeiraRede { get; set; }

    public string? IdCodTefBandeiraTef { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdReceberCartao { get; set; }

    public int? IdTransacao { get; set; }

    /// <summary>
    /// IdTransacaoSubstituta sits beside IdTransacao with no navigation, so this class does not
    /// follow either link.
    /// </summary>
    public int? IdTransacaoSubstituta { get; set; }

    public bool IndicaCanceladoOrigem { get; set; }

    public string? LoteVenda { get; set; }

    /// <summary>
    /// LxCcStatusVenda is a non-nullable byte that reads 0 on a new instance, and
    /// IndicaCanceladoOrigem reads false.
    /// </summary>
    public byte LxCcStatusVenda { get; set; }

    public string? LxCodTefRede { get; set; }

    /// <summary>
    /// NsuLoja is an int while NsuRede is a string, so comparing the two needs a conversion.
    /// </summary>
    public int? NsuLoja { get; set; }

    public string? NsuRede { get; set; }

    public string? NumeroCartaoRede { get; set; }

    public string? NumeroCartaoTef { get; set; }

    public int? NumeroParcelasRede { get; set; }

    public int? NumeroParcelasTef { get; set; }

    public string? StatusTransacaoRede { get; set; }

    public string? StatusTransacaoTef { get; set; }

    /// <summary>
    /// The rate and the fee amount are separate fields on each side. Nothing here computes one from
    /// the other or from the gross and net values.
    /// </summary>
    public decimal? TaxaAdministracaoRede { get; set; }

    public decimal? TaxaAdministracaoTef { get; set; }

    public string? TipoCapturaRede { get; set; }

    public string? TipoCapturaTef { get; set; }

    public string? TipoParcelamentoRede { get; set; }

    public string? TipoParcelamentoTef { get; set; }

    public string? TipoTerminal { get; set; }

    public decimal? ValorBrutoRede { get; set; }

    public decimal? ValorBrutoTef { get; set; }

    public decimal? ValorLiquidoRede { get; set; }

    public decimal? ValorLiquidoTef { get; set; }

    public decimal? ValorTaxaAdministracaoRede { get; set; }

    public decimal? ValorTaxaAdministracaoTef { get; set; }

    public virtual FinCcStatusTransacao? IdCcStatusTransacaoRedeNavigation { get; set; }

    public virtual FinCcStatusTransacao? IdCcStatusTransacaoTefNavigation { get; set; }

    public virtual FinCcTipoCaptura? IdCcTipoCapturaRedeNavigation { get; set; }

    public virtual FinCcTipoCaptura? IdCcTipoCapturaTefNavigation { get; set; }

    public virtual FinCcTipoParcelamento? IdCcTipoParcelamentoRedeNavigation { get; set; }

    public virtual FinCcTipoParcelamento? IdCcTipoParcelamentoTefNavigation { get; set; }

    public virtual FinCcTipoTerminal? IdCcTipoTerminalNavigation { get; set; }

    /// <summary>
    /// Both bandeira navigations target FinTefBandeira through the string keys IdCodTefBandeiraRede
    /// and IdCodTefBandeiraTef.
    /// </summary>
    public virtual FinTefBandeira? IdCodTefBandeiraRedeNavigation { get; set; }

    public virtual FinTefBandeira? IdCodTefBandeiraTefNavigation { get; set; }

    public virtual FinReceberCartao? IdReceberCartaoNavigation { get; set; }

    public virtual ICollection<FinCcFinanceiro> FinCcFinanceiros { get; set; }

    public virtual ICollection<FinCcVendaDivergencium> FinCcVendaDivergencia { get; set; }
}
