/*
 * Returns a page of VendaConsumivel headers, each with its VendaItemConsumivelResult items.
 * VendaConsumivelResult inherits Pagina and Registros from BaseQuery, together with their Required
 * and Range rules, so validating a result applies the same paging checks as a query. TotalItems
 * and Registros together drive the computed TotalPaginas. None of the classes carry Column or JSON
 * attributes, so any mapping or serialization uses the property names as written. Nested lists
 * have no initializer and stay null until assigned.
 */
using System;
using System.Collections.Generic;
using Beltaro.TeltaRen.Domain.Abstraction.Queries;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class VendaConsumivelResult : BaseQuery
    {
        /// <summary>
        /// Null until assigned. It holds only the current page's headers, while TotalItems counts
        /// across all pages.
        /// </summary>
        public List<VendaConsumivel> PedidosConsumivel { get; set; }

        public int TotalItems { get; set; }

        /// <summary>
        /// Registros is cast to double so the division keeps its fraction before Ceiling rounds up;
        /// integer division would truncate first. With TotalItems 45 and Registros 20, 45 / 20.0 =
        /// 2.25, which rounds up to 3 pages. With 40 items the result is exactly 2, and with 0
        /// items it is 0. The Range rule on Registros keeps the divisor at least 1 when validation
        /// runs.
        /// </summary>
        public int TotalPaginas => (int)Math.Ceiling(TotalItems / (double)Registros);
    }

    /// <summary>
    /// One sale header. It carries its own item list in VendaConsumivelItens, and each item repeats
    /// a Pedido value. Nothing in these classes keeps the header's and items' Pedido values equal.
    /// </summary>
    public class VendaConsumivel
    {
        public string Pedido { get; set; }

        public string Romaneio { get; set; }

        public string Colecao { get; set; }

        public string PedidoExterno { get; set; }


        public DateTime? DataEnvio { get; set; }

        public string CodigoTabPreco { get; set; }

        public string Tipo { get; set; }

        public DateTime? DataRecebimento { get; set; }

        public string CondicaoPgto { get; set; }

        public string Filial { get; set; }

        public string ClienteAtacado { get; set; }

        public string Transportadora { get; set; }

        public string Moeda { get; set; }

        public string Representante { get; set; }

        public decimal? Comissao { get; set; }

        public string Gerente { get; set; }

        public decimal? ComissaoGerente { get; set; }

        public DateTime? Emissao { get; set; }

        public DateTime? Cadastramento { get; set; }

        public string PedidoCliente { get; set; }

        /// <summary>
        /// The quantity and value totals are nullable decimals, so null (not provided) stays
        /// distinct from zero. Sums over them must decide how to treat null.
        /// </summary>
        public decimal? TotQtdeOriginal { get; set; }

        public decimal? TotQtdeEntregue { get; set; }

        public decimal? TotQtdeEmbalada { get; set; }

        public decimal? TotQtdeDevolvida { get; set; }

        public decimal? TotQtdeCancelada { get; set; }

        public decimal? TotQtdeEntregar { get; set; }

        public decimal? TotValorOriginal { get; set; }

        public decimal? TotValorEntregue { get; set; }

        public decimal? TotValorCancelado { get; set; }

        public decimal? TotValorDevolvido { get; set; }

        public decimal? TotValorEntregar { get; set; }

        public decimal? Desconto { get; set; }

        public decimal? Encargo { get; set; }

        public decimal? ValorIpi { get; set; }

        public decimal? PorcentagemAcerto { get; set; }

        /// <summary>
        /// Non-nullable bool flags such as this one read false when not set, so absence and an
        /// explicit false look the same.
        /// </summary>
        public bool CtrlMultEntregas { get; set; }

        /// <summary>
        /// EntregaCif and TipoRateio are nullable bytes, which hold only 0 to 255.
        /// </summary>
        public byte? EntregaCif { get; set; }

        public decimal? EntregaAceitavel { get; set; }

        public int? Prioridade { get; set; }

        public string Status { get; set; }

        public bool AceitaJuntarPed { get; set; }

        public string Aprovacao { get; set; }

        public string AprovadoPor { get; set; }

        public bool Conferido { get; set; }

        public string ConferidoPor { get; set; }

        public string TabelaFilha { get; set; }

        public string Obs { get; set; }

        /// <summary>
        /// DescontoSobre1 to DescontoSobre4 form a numbered set of nullable decimals.
        /// DescontoBruto1 to DescontoBruto4 further down form a second set alongside a separate
        /// unnumbered DescontoBruto.
        /// </summary>
        public decimal? DescontoSobre1 { get; set; }

        public decimal? DescontoSobre2 { get; set; }

        public decimal? DescontoSobre3 { get; set; }

        public decimal? DescontoSobre4 { get; set; }

        public decimal? TotBrutoEntregue { get; set; }

        /// <summary>
        /// AceitaPecasPequenas and AceitaPecasComCorte are non-nullable decimals, so they read 0
        /// when unset, unlike the nullable decimals around them.
        /// </summary>
        public decimal AceitaPecasPequenas { get; set; }

        public decimal AceitaPecasComCorte { get; set; }

        public bool FreteCortesia { get; set; }

        public string TipoFrete { get; set; }

        public string CodigoLocalEntrega { get; set; }

        public DateTime? DataParaTransferencia { get; set; }

        public string Promotor { get; set; }

        public DateTime? DataFaturamentoRelativo { get; set; }

        public decimal? TotQtdeEntregueTerc { get; set; }

        public decimal? TotValorEntregueTerc { get; set; }

        public decimal? Recargo { get; set; }

        public decimal? TotEntregueMoedaPadrao { get; set; }

        public int? IndicaLocalSeparacao { get; set; }

        public string PedidoVendaOrigem { get; set; }

        /// <summary>
        /// The ExpedicaoCompleto flags are plain bools defaulting to false, while
        /// ExpedicaoPorcentagemMaior, Minima and Tipo are nullable ints that stay null when absent.
        /// </summary>
        public bool ExpedicaoCompletoPedido { get; set; }

        public bool ExpedicaoCompletoPack { get; set; }

        public bool ExpedicaoCompletoTamanhos { get; set; }

        public bool ExpedicaoCompletoCor { get; set; }

        public bool ExpedicaoCompletoCoordenado { get; set; }

        public bool ExpedicaoCompletoCartela { get; set; }

        public int? ExpedicaoPorcentagemMaior { get; set; }

        public int? ExpedicaoPorcentagemMinima { get; set; }

        public int? ExpedicaoPorcentagemTipo { get; set; }

        public bool MultiDescontoAcumular { get; set; }

        public string TipoCaixa { get; set; }

        public string FilialDigitacao { get; set; }

        public string NumeroEntrega { get; set; }

        public string PeriodoPcp { get; set; }

        public string NomeCliforEntrega { get; set; }

        public byte? TipoRateio { get; set; }

        public bool ExpedicaoNaoJuntarProdutoCaixa { get; set; }

        public string TranspRedespacho { get; set; }

        public string ObsTransporte { get; set; }

        public decimal? DescontoBruto { get; set; }

        public decimal? DescontoBruto1 { get; set; }

        public decimal? DescontoBruto2 { get; set; }

        public decimal? DescontoBruto3 { get; set; }

        public decimal? DescontoBruto4 { get; set; }

        public decimal? DescontoEncargoItem { get; set; }

        public bool ExpedicaoCompletoFaixas { get; set; }

        public decimal? PorcDesconto { get; set; }

        public decimal? PorcDescontoBruto { get; set; }

        public decimal? PorcDescontoCondPgto { get; set; }

        public bool PorcDescontoDigitado { get; set; }

        public decimal? PorcEncargo { get; set; }

        public decimal? DescontoCondPgto { get; set; }

        public string NaturezaSaida { get; set; }

        public bool ImprimirEnderecoCobranca { get; set; }

        public bool CobrarMoedaPadrao { get; set; }

        public decimal? ExpedicaoPorcAdequacao { get; set; }

        /// <summary>
        /// ExpedicaoQtdeAdequacao is a nullable short, limited to 16-bit values.
        /// </summary>
        public short? ExpedicaoQtdeAdequacao { get; set; }

        public bool ExpedicaoAdequacaoCor { get; set; }

        public bool ExpedicaoAdequacaoTamanho { get; set; }

        public string Banco { get; set; }

        public string Agencia { get; set; }

        public decimal? ComissaoValor { get; set; }

        public decimal? ComissaoValorGerente { get; set; }

        public decimal? ValorAntecipacao { get; set; }

        public decimal? ValorSubItens { get; set; }

        public string PedidoConferencia { get; set; }

        public string IndicadorVenda { get; set; }

        public string CodLicenciado { get; set; }

        public bool EnviaCliente { get; set; }

        public string TabPrecoServico { get; set; }

        public string CodigoClienteVarejo { get; set; }

        /// <summary>
        /// FatorVendaLiquida is the only float in these classes. It is binary floating point,
        /// unlike the decimal amounts, so mixing the two needs an explicit conversion.
        /// </summary>
        public float? FatorVendaLiquida { get; set; }

        public bool? IndicaTransferencia { get; set; }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<VendaItemConsumivelResult> VendaConsumivelItens { get; set; }
    }

    /// <summary>
    /// One line item of a sale. Quantities and values are nullable decimals, as on the header.
    /// </summary>
    public class VendaItemConsumivelResult
    {
        public string Pedido { get; set; }

        public string Consumivel { get; set; }

        public string ItemPedido { get; set; }

        /// <summary>
        /// Entrega and LimiteEntrega are non-nullable, so an item without them holds
        /// DateTime.MinValue rather than null. DataParaTransferencia, by contrast, stays null.
        /// </summary>
        public DateTime Entrega { get; set; }

        public DateTime LimiteEntrega { get; set; }

        public string CodigoLocalEntrega { get; set; }

        public string NumeroEntrega { get; set; }

        public string StatusVendaAtual { get; set; }

        public decimal? QtdeOriginal { get; set; }

        public decimal? QtdeEntregue { get; set; }

        public decimal? QtdeEntregar { get; set; }

        public decimal? QtdeDevolvida { get; set; }

        public decimal? QtdeCancelada { get; set; }

        public decimal? Preco { get; set; }

        public decimal? DescontoItem { get; set; }

        public decimal? DescontoPromocaoItem { get; set; }

        public decimal? Ipi { get; set; }

        public decimal? ValorOriginal { get; set; }

        public decimal? ValorEntregue { get; set; }

        public decimal? ValorEntregar { get; set; }

        public decimal? ValorDevolvido { get; set; }

        public decimal? ValorCancelado { get; set; }

        public decimal? EntregueMoedaPadrao { get; set; }

        public decimal? QtdeLiquida { get; set; }

        public decimal? ValorLiquido { get; set; }

        public string ObsItem { get; set; }

        public string ReferenciaCliente { get; set; }

        public string DescVendaCliente { get; set; }

        public string UnidadeCliente { get; set; }

        public decimal? FatorConversaoCliente { get; set; }

        public decimal? ComissaoItem { get; set; }

        public decimal? ComissaoItemGerente { get; set; }

        public decimal? LicenciadoRoyalties { get; set; }

        public decimal? PorcentagemItemRateio { get; set; }

        public DateTime? DataParaTransferencia { get; set; }

        public string IdModificacao { get; set; }

        /// <summary>
        /// SequencialDigitacao is a nullable short, capped at 32767.
        /// </summary>
        public short? SequencialDigitacao { get; set; }
    }
}
