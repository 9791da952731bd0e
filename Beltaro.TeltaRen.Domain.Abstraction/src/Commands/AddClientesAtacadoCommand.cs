/*
 * Holds the input for creating one ClientesAtacado record. It covers payment, region, carrier and
 * credit settings, order and delay statistics, shipping rules, discounts, sales dates, and
 * navigation properties to related entities. The class has only auto-properties with no
 * initializers or validation, so consistency between related fields is left to the code that fills
 * or consumes it. Unset strings and nullable values are null. Bool values default to false and
 * ConteudoXpedNfe defaults to 0.
 */
using System;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public class AddClientesAtacadoCommand
{
    public string ClienteAtacado { get; set; }
    public string CodCliente { get; set; }
    public string CondicaoPgto { get; set; }
    public string Regiao { get; set; }
    public string MatrizCliente { get; set; }
    public string Filial { get; set; }
    public string Pontualidade { get; set; }
    public string Transportadora { get; set; }
    public string Conceito { get; set; }
    public string Tipo { get; set; }
    public string TipoBloqueio { get; set; }
    public string CgcCpf { get; set; }
    public string Clifor { get; set; }
    /// <summary>
    /// FreteAPagar is a nullable byte, so it holds 0 to 255, or null when not informed.
    /// </summary>
    public byte? FreteAPagar { get; set; }
    public int? Prioridade { get; set; }
    /// <summary>
    /// SemCredito and LimiteCredito are independent. For example, SemCredito true with
    /// LimiteCredito 1000 is accepted here without complaint.
    /// </summary>
    public bool SemCredito { get; set; }
    public decimal? LimiteCredito { get; set; }
    /// <summary>
    /// The three Bloqueio dates are nullable, so null stands for no date given, separately for
    /// shipping, billing and orders.
    /// </summary>
    public DateTime? BloqueioExpedicao { get; set; }
    public DateTime? BloqueioFaturamento { get; set; }
    public bool AceitaJuntarPed { get; set; }
    public DateTime? BloqueioPedidos { get; set; }
    public int? NumeroPedidos { get; set; }
    /// <summary>
    /// The statistics come in value and date pairs, such as MaiorPedido with DataMaiorPedido. Each
    /// half is its own property, so one can be set without the other.
    /// </summary>
    public DateTime? DataMaiorPedido { get; set; }
    public decimal? MaiorPedido { get; set; }
    public DateTime? DataMaiorQtdePedido { get; set; }
    public int? MaiorQtdePedido { get; set; }
    public decimal? MaiorSaldo { get; set; }
    public DateTime? DataMaiorSaldo { get; set; }
    public int? NumeroAtrasos { get; set; }
    public int? MaiorAtraso { get; set; }
    public int? PgtosCartorio { get; set; }
    public int? NumeroDevolucoes { get; set; }
    public DateTime? DataMaiorDevolucao { get; set; }
    public decimal? MaiorDevolucao { get; set; }
    public DateTime? DataMaiorQtdeDev { get; set; }
    public int? MaiorQtdeDev { get; set; }
    public int? NumeroProrrogacoes { get; set; }
    public int? MaiorProrrogacao { get; set; }
    public decimal? DescontoFaturamento { get; set; }
    public string Obs { get; set; }
    public bool Inativo { get; set; }
    public string Moeda { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public short? IndicaFranquia { get; set; }
    public string CodigoTabPreco { get; set; }
    public decimal? FatorCustoFranquia { get; set; }
    public decimal? DescontoPedidoVenda { get; set; }
    public string SeguroNumeroContrato { get; set; }
    public string SeguroNumeroCliente { get; set; }
    public DateTime? SeguroValidade { get; set; }
    public string ContaContabil { get; set; }
    public string MesesSemVencimento { get; set; }
    /// <summary>
    /// The ExpedicaoCompleto flags all default to false when omitted.
    /// </summary>
    public bool ExpedicaoCompletoPedido { get; set; }
    public bool ExpedicaoCompletoPack { get; set; }
    public bool ExpedicaoCompletoTamanhos { get; set; }
    public bool ExpedicaoCompletoCor { get; set; }
    public bool ExpedicaoCompletoCoordenado { get; set; }
    public bool ExpedicaoCompletoCartela { get; set; }
    /// <summary>
    /// The expedition percentages are nullable ints with no range check, so values above 100 or
    /// below 0 pass through this class unchanged.
    /// </summary>
    public int? ExpedicaoPorcentagemMaior { get; set; }
    public int? ExpedicaoPorcentagemMinima { get; set; }
    public int? ExpedicaoPorcentagemTipo { get; set; }
    public decimal? ExpedicaoValorMaximo { get; set; }
    /// <summary>
    /// Among the several account strings (ContaContabil, ContaContabilAntecipacao,
    /// ContaContabilVendasTipo, CtbContaContabil), only CtbContaContabil has a matching navigation
    /// property below.
    /// </summary>
    public string ContaContabilAntecipacao { get; set; }
    public string ContaContabilVendasTipo { get; set; }
    /// <summary>
    /// Transportadora2 and TranspRedespacho are plain strings with no navigation property. Only
    /// Transportadora has TransportadoraNavigation.
    /// </summary>
    public string Transportadora2 { get; set; }
    public string TranspRedespacho { get; set; }
    public string CtbContaContabil { get; set; }
    /// <summary>
    /// There are five DescontoBruto fields (unnumbered plus 1 to 4) and four DescontoSobre fields
    /// (1 to 4). Nothing here links a numbered DescontoBruto to the DescontoSobre of the same
    /// number.
    /// </summary>
    public decimal? DescontoBruto { get; set; }
    public decimal? DescontoBruto1 { get; set; }
    public decimal? DescontoBruto2 { get; set; }
    public decimal? DescontoBruto3 { get; set; }
    public decimal? DescontoBruto4 { get; set; }
    public decimal? DescontoSobre1 { get; set; }
    public decimal? DescontoSobre2 { get; set; }
    public decimal? DescontoSobre3 { get; set; }
    public decimal? DescontoSobre4 { get; set; }
    public bool ExpedicaoCompletoFaixas { get; set; }
    public decimal? ExpedicaoPorcAdequacao { get; set; }
    public short? ExpedicaoQtdeAdequacao { get; set; }
    public bool ExpedicaoAdequacaoCor { get; set; }
    public bool ExpedicaoAdequacaoTamanho { get; set; }
    public bool MultiDescontoAcumular { get; set; }
    public string IndicadorVenda { get; set; }
    public DateTime? DataMaiorAtraso { get; set; }
    public DateTime? DataMaiorValorFaturado { get; set; }
    public decimal? MaiorValorFaturado { get; set; }
    public DateTime? DtUltimaVenda { get; set; }
    public DateTime? DtPenultimaVenda { get; set; }
    public DateTime? DtAntepenultimaVenda { get; set; }
    public DateTime? DtPrimeiraVenda { get; set; }
    /// <summary>
    /// ConteudoXpedNfe is a non-nullable byte and reads as 0 when not sent.
    /// </summary>
    public byte ConteudoXpedNfe { get; set; }

    /// <summary>
    /// Two navigations share the type CadastroCliFor, one beside ClienteAtacado and one beside
    /// Clifor. MatrizClienteNavigation has this record's own entity type, ClientesAtacado.
    /// </summary>
    public virtual CadastroCliFor ClienteAtacadoNavigation { get; set; }
    public virtual CadastroCliFor CliforNavigation { get; set; }
    public virtual TabelasPreco CodigoTabPrecoNavigation { get; set; }
    public virtual ClienteConceito ConceitoNavigation { get; set; }
    public virtual FormaPgto CondicaoPgtoNavigation { get; set; }
    public virtual CtbContaPlano CtbContaContabilNavigation { get; set; }
    public virtual Filial FilialNavigation { get; set; }
    public virtual ClientesAtacado MatrizClienteNavigation { get; set; }
    public virtual ClienteAtacPont PontualidadeNavigation { get; set; }
    public virtual RegioesVendum RegiaoNavigation { get; set; }
    public virtual ClienteAtacBloq TipoBloqueioNavigation { get; set; }
    public virtual ClienteAtacTipo TipoNavigation { get; set; }
    public virtual Transportadora TransportadoraNavigation { get; set; }
}
