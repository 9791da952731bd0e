/*
 * Holds one invoice line as settable properties with no behaviour. Filial, NfSaida and SerieNf
 * repeat the same-named fields on Faturamento, and ItemNfe, RateioFilial and RateioCentroCusto
 * also have same-named fields there. Most amounts are nullable decimals, so null stays distinct
 * from zero.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class FaturamentoItem
{
    public string ClassifFiscal { get; set; }

    public string CodigoFiscalOperacao { get; set; }

    public string CodigoItem { get; set; }

    public string CodTabelaFilha { get; set; }

    public decimal? ComissaoItem { get; set; }

    public decimal? ComissaoItemGerente { get; set; }

    public string ContaContabil { get; set; }

    public decimal? DescontoItem { get; set; }

    public string DescricaoItem { get; set; }

    public string Faixa { get; set; }

    public string Filial { get; set; }

    public int? IdExcecaoImposto { get; set; }

    public byte? IndicadorCfop { get; set; }

    public string ItemImpressao { get; set; }

    public decimal? MpadraoDescontoItem { get; set; }

    public decimal? MpadraoPrecoUnitario { get; set; }

    public decimal? MpadraoValorItem { get; set; }

    public string NfSaida { get; set; }

    public decimal? Peso { get; set; }

    public decimal? PorcentagemItemRateio { get; set; }

    public decimal? PrecoUnitario { get; set; }

    public decimal? QtdeDevolvida { get; set; }

    public decimal? QtdeItem { get; set; }

    public decimal? QtdeRetornarBeneficiamento { get; set; }

    public string SerieNf { get; set; }

    /// <summary>
    /// SubItemTamanho is a non-nullable int, so it reads 0 when not set rather than null.
    /// </summary>
    public int SubItemTamanho { get; set; }

    public string TributIcms { get; set; }

    public string TributOrigem { get; set; }

    public string Unidade { get; set; }

    /// <summary>
    /// ValorItem is stored, not computed. Nothing here multiplies PrecoUnitario by QtdeItem or
    /// subtracts DescontoItem, so a caller that changes any of them must bring ValorItem in line
    /// itself.
    /// </summary>
    public decimal? ValorItem { get; set; }

    public string Referencia { get; set; }

    public string ReferenciaItem { get; set; }

    public string ReferenciaPedido { get; set; }

    public string Timestamp { get; set; }

    public decimal? MpadraoValorDescontos { get; set; }

    public decimal? MpadraoValorEncargos { get; set; }

    /// <summary>
    /// NaoSomaValor is only stored; no total on this class reads it.
    /// </summary>
    public bool NaoSomaValor { get; set; }

    public string ObsItem { get; set; }

    public short? ItemNfe { get; set; }

    public string RateioFilial { get; set; }

    public string RateioCentroCusto { get; set; }

    public decimal? MpadraoSeguroItem { get; set; }

    public decimal? MpadraoFreteItem { get; set; }

    public decimal? MpadraoEncargoItem { get; set; }

    public string OrigemItem { get; set; }

    public decimal? ValorImpostoItem { get; set; }

    public string CodigoFci { get; set; }

    public int? CtbTipoOperacao { get; set; }

    public bool IndicaProdutoProcesso { get; set; }

    /// <summary>
    /// PrecoUnitarioOriginal, ValorImpostoItemMunicipal and ValorImpostoItemEstadual are
    /// non-nullable decimals and start at 0, unlike the nullable amounts around them.
    /// </summary>
    public decimal PrecoUnitarioOriginal { get; set; }

    public int? IdSubProjeto { get; set; }

    public decimal ValorImpostoItemMunicipal { get; set; }

    public decimal ValorImpostoItemEstadual { get; set; }

    public int? IdCestNcm { get; set; }

    public string NumeroImobilizado { get; set; }
}
