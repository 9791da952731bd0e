/*
 * Represents a sales order header: order and customer identifiers, branch, carrier, price table
 * and payment terms, commissions, quantity and value totals by stage, tiered discounts,
 * shipping-completeness rules and transport details, plus its consumable lines. Nearly every field
 * is nullable; the bools and the two decimals AceitaPecasPequenas and AceitaPecasComCorte are not,
 * so on a new instance they read false or 0.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class Venda
{
    /// <summary>
    /// Nullable here, while VendasConsumivel.Pedido is required; each consumable line carries this
    /// order code and reaches the header through PedidoNavigation.
    /// </summary>
    public string? Pedido { get; set; }

    public string? Romaneio { get; set; }

    public string? Colecao { get; set; }

    public string? PedidoExterno { get; set; }

    public DateTime? DataEnvio { get; set; }

    public string? CodigoTabPreco { get; set; }

    public string? Tipo { get; set; }

    public DateTime? DataRecebimento { get; set; }

    public string? CondicaoPgto { get; set; }

    public string? Filial { get; set; }

    public string? ClienteAtacado { get; set; }

    public string? Transportadora { get; set; }

    public string? Moeda { get; set; }

    public string? Representante { get; set; }

    public decimal? Comissao { get; set; }

    public string? Gerente { get; set; }

    public decimal? ComissaoGerente { get; set; }

    public DateTime? Emissao { get; set; }

    public DateTime? Cadastramento { get; set; }

    public string? PedidoCliente { get; set; }

    /// <summary>
    /// Quantity totals by stage; they are plain stored values, and the class does not derive them
    /// from one another or from VendasConsumivels.
    /// </summary>
    public decimal? TotQtdeOriginal { get; set; }

    public decimal? TotQtdeEntregue { get; set; }

    public decimal? TotQtdeEmbalada { get; set; }

    public decimal? TotQtdeDevolvida { get; set; }

    public decimal? TotQtdeCancelada { get; set; }

    public decimal? TotQtdeEntregar { get; set; }

    /// <summary>
    /// Value totals are also stored as given; none is computed from the quantities or prices here.
    /// </summary>
    public decimal? TotValorOriginal { get; set; }

    public decimal? TotValorEntregue { get; set; }

    public decimal? TotValorCancelado { get; set; }

    public decimal? TotValorDevolvido { get; set; }

    public decimal? TotValorEntregar { get; set; }

    public decimal? Desconto { get; set; }

    public decimal? Encargo { get; set; }

    public decimal? ValorIpi { get; set; }

    public decimal? PorcentagemAcerto { get; set; }

    public bool CtrlMultEntregas { get; set; }

    public byte? EntregaCif { get; set; }

    public decimal? EntregaAceitavel { get; set; }

    public int? Prioridade { get; set; }

    public string? Status { get; set; }

    public bool AceitaJuntarPed { get; set; }

    public string? Aprovacao { get; set; }

    public string? AprovadoPor { get; set; }

    public bool Conferido { get; set; }

    public string? ConferidoPor { get; set; }

    public string? TabelaFilha { get; set; }

    public string? Obs { get; set; }

    /// <summary>
    /// Four numbered discount fields, matching the DescontoBruto1 to DescontoBruto4 fields further
    /// down.
    /// </summary>
    public decimal? DescontoSobre1 { get; set; }

    public decimal? DescontoSobre2 { get; set; }

    public decimal? DescontoSobre3 { get; set; }

    public decimal? DescontoSobre4 { get; set; }

    public decimal? TotBrutoEntregue { get; set; }

    /// <summary>
    /// These two are non-nullable decimals rather than flags, so an unset instance reads 0 for
    /// both.
    /// </summary>
    public decimal AceitaPecasPequenas { get; set; }

    public decimal AceitaPecasComCorte { get; set; }

    public bool FreteCortesia { get; set; }

    public string? TipoFrete { get; set; }

    public string? CodigoLocalEntrega { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? Promotor { get; set; }

    public DateTime? DataFaturamentoRelativo { get; set; }

    public decimal? TotQtdeEntregueTerc { get; set; }

    public decimal? TotValorEntregueTerc { get; set; }

    public decimal? Recargo { get; set; }

    public decimal? TotEntregueMoedaPadrao { get; set; }

    public int? IndicaLocalSeparacao { get; set; }

    public string? PedidoVendaOrigem { get; set; }

    public bool ExpedicaoCompletoPedido { get; set; }

    public bool ExpedicaoCompletoPack { get; set; }

    public bool ExpedicaoCompletoTamanhos { get; set; }

    public bool ExpedicaoCompletoCor { get; set; }

    public bool ExpedicaoCompletoCoordenado { get; set; }

    public bool ExpedicaoCompletoCartela { get; set; }

    /// <summary>
    /// Nullable ints, so these percentages hold whole numbers only; ExpedicaoPorcAdequacao below is
    /// a decimal.
    /// </summary>
    public int? ExpedicaoPorcentagemMaior { get; set; }

    public int? ExpedicaoPorcentagemMinima { get; set; }

    public int? ExpedicaoPorcentagemTipo { get; set; }

    public bool MultiDescontoAcumular { get; set; }

    public string? TipoCaixa { get; set; }

    public string? FilialDigitacao { get; set; }

    public string? NumeroEntrega { get; set; }

    public string? PeriodoPcp { get; set; }

    public string? NomeCliforEntrega { get; set; }

    public byte? TipoRateio { get; set; }

    public bool ExpedicaoNaoJuntarProdutoCaixa { get; set; }

    public string? TranspRedespacho { get; set; }

    public string? ObsTransporte { get; set; }

    /// <summary>
    /// Base field followed by four numbered variants, in line with the four DescontoSobre fields.
    /// </summary>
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

    public string? NaturezaSaida { get; set; }

    public bool ImprimirEnderecoCobranca { get; set; }

    public bool CobrarMoedaPadrao { get; set; }

    public decimal? ExpedicaoPorcAdequacao { get; set; }

    /// <summary>
    /// A nullable short, so it holds at most 32767.
    /// </summary>
    public short? ExpedicaoQtdeAdequacao { get; set; }

    public bool ExpedicaoAdequacaoCor { get; set; }

    public bool ExpedicaoAdequacaoTamanho { get; set; }

    public string? Banco { get; set; }

    public string? Agencia { get; set; }

    public decimal? ComissaoValor { get; set; }

    public decimal? ComissaoValorGerente { get; set; }

    public decimal? ValorAntecipacao { get; set; }

    public decimal? ValorSubItens { get; set; }

    public string? PedidoConferencia { get; set; }

    public string? IndicadorVenda { get; set; }

    public string? CodLicenciado { get; set; }

    public bool EnviaCliente { get; set; }

    public string? TabPrecoServico { get; set; }

    public string? CodigoClienteVarejo { get; set; }

    /// <summary>
    /// The only float on this class; it is binary floating point, unlike the decimal fields, so a
    /// value such as 0.1 is stored only approximately.
    /// </summary>
    public float? FatorVendaLiquida { get; set; }

    /// <summary>
    /// Nullable bool, so null stays distinct from false.
    /// </summary>
    public bool? IndicaTransferencia { get; set; }

    /// <summary>
    /// Starts as null through null!, unlike the HashSet-initialised collections on TiposPgto or
    /// TributIcm, so check for null before iterating on a new instance.
    /// </summary>
    public virtual ICollection<VendasConsumivel> VendasConsumivels { get; set; } = null!;
}
