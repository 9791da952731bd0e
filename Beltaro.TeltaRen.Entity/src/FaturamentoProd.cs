/*
 * Holds one product line of an invoice as settable properties with no behaviour. Filial, NfSaida
 * and SerieNf repeat the same-named fields on Faturamento, and Pedido, PedidoProduto and PedidoCor
 * carry order references as plain strings. A run of 48 numbered nullable int fields, F1 to F48,
 * sits beside Qtde. Nothing here sums them or checks them against Qtde.
 */
#nullable disable
using System;

namespace Beltaro.TeltaRen.Entity;

public class FaturamentoProd
{
    public string Filial { get; set; }

    public string NfSaida { get; set; }

    public string SerieNf { get; set; }

    public string Produto { get; set; }

    public string CorProduto { get; set; }

    public string Item { get; set; }

    public string Pedido { get; set; }

    public string PedidoProduto { get; set; }

    public string PedidoCor { get; set; }

    public DateTime? Entrega { get; set; }

    public string Caixa { get; set; }

    public decimal? Ipi { get; set; }

    public decimal? Icms { get; set; }

    public decimal? DescontoItem { get; set; }

    /// <summary>
    /// Qtde is a nullable int, while FaturamentoItem keeps QtdeItem as a nullable decimal. Moving a
    /// value from QtdeItem into Qtde needs an explicit cast, which truncates any fraction, so 2.7
    /// becomes 2.
    /// </summary>
    public int? Qtde { get; set; }

    public decimal? Preco { get; set; }

    /// <summary>
    /// Valor is stored independently of Preco and Qtde. For example, Preco 10.50 and Qtde 3 do not
    /// make Valor 31.50 unless a caller sets it.
    /// </summary>
    public decimal? Valor { get; set; }

    public string Packs { get; set; }

    /// <summary>
    /// MataSaldo is a nullable byte rather than a bool, so it can hold null or any value from 0 to
    /// 255.
    /// </summary>
    public byte? MataSaldo { get; set; }

    /// <summary>
    /// Each of F1 to F48 is nullable, so an unset position reads null rather than 0. A total over
    /// them must handle null, for example with GetValueOrDefault, or the sum becomes null.
    /// </summary>
    public int? F1 { get; set; }

    public int? F2 { get; set; }

    public int? F3 { get; set; }

    public int? F4 { get; set; }

    public int? F5 { get; set; }

    public int? F6 { get; set; }

    public int? F7 { get; set; }

    public int? F8 { get; set; }

    public int? F9 { get; set; }

    public int? F10 { get; set; }

    public int? F11 { get; set; }

    public int? F12 { get; set; }

    public int? F13 { get; set; }

    public int? F14 { get; set; }

    public int? F15 { get; set; }

    public int? F16 { get; set; }

    public int? F17 { get; set; }

    public int? F18 { get; set; }

    public int? F19 { get; set; }

    public int? F20 { get; set; }

    public int? F21 { get; set; }

    public int? F22 { get; set; }

    public int? F23 { get; set; }

    public int? F24 { get; set; }

    public int? F25 { get; set; }

    public int? F26 { get; set; }

    public int? F27 { get; set; }

    public int? F28 { get; set; }

    public int? F29 { get; set; }

    public int? F30 { get; set; }

    public int? F31 { get; set; }

    public int? F32 { get; set; }

    public int? F33 { get; set; }

    public int? F34 { get; set; }

    public int? F35 { get; set; }

    public int? F36 { get; set; }

    public int? F37 { get; set; }

    public int? F38 { get; set; }

    public int? F39 { get; set; }

    public int? F40 { get; set; }

    public int? F41 { get; set; }

    public int? F42 { get; set; }

    public int? F43 { get; set; }

    public int? F44 { get; set; }

    public int? F45 { get; set; }

    public int? F46 { get; set; }

    public int? F47 { get; set; }

    public int? F48 { get; set; }

    public string Faixa { get; set; }

    public string Origem { get; set; }

    public string Romaneio { get; set; }

    /// <summary>
    /// CustoNaData with its numbered copies 2 to 4, like Preco with Preco2 to Preco4, are separate
    /// values. None of them is filled from another here.
    /// </summary>
    public decimal? CustoNaData { get; set; }

    public string Timestamp { get; set; }

    public string Moeda { get; set; }

    public decimal? CambioNaData { get; set; }

    public string OrigemEmb { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string CodigoLocalEntrega { get; set; }

    public string CodigoFiscalOperacao { get; set; }

    public string CodFilialEstoque { get; set; }

    public decimal? CustoNaData2 { get; set; }

    public decimal? CustoNaData3 { get; set; }

    public decimal? CustoNaData4 { get; set; }

    public string ItemImpressao { get; set; }

    public string ItemImpressaoFatura { get; set; }

    public string ItemPedido { get; set; }

    public string OrdemProducao { get; set; }

    public decimal? Preco2 { get; set; }

    public decimal? Preco3 { get; set; }

    public decimal? Preco4 { get; set; }

    public decimal? ValorDiferencaGuiaFaturaItem { get; set; }

    public string DescVendaCliente { get; set; }

    public string IdModificacao { get; set; }

    public decimal? LicenciadoRoyalties { get; set; }

    public int? IdVendaEntregaFutura { get; set; }

    public int? IdCestNcm { get; set; }
}
