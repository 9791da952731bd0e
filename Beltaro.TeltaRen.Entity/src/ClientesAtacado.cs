/*
 * A large mutable data record with no methods. It mixes string keys, many nullable numeric and
 * date fields, and object-valued properties for related records (CadastroCliFor, ClienteAtacPont,
 * ClienteAtacBloq, ClienteAtacTipo, ClienteConceito and others). Each key and its object property
 * are separate members that the class does not synchronise. The same holds for the reverse
 * collections on ClienteAtacBloq, ClienteAtacPont, ClienteAtacTipo and ClienteConceito. A caller
 * that links or relinks a record has to set every side it relies on itself.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class ClientesAtacado
{
    /// <summary>
    /// Declared non-nullable, yet null! leaves it null on a new instance. The same applies to
    /// CodCliente, Pontualidade, TipoBloqueio and IndicadorVenda.
    /// </summary>
    public string ClienteAtacado { get; set; } = null!;

    public string CodCliente { get; set; } = null!;

    public string? CondicaoPgto { get; set; }

    public string? Regiao { get; set; }

    public string? MatrizCliente { get; set; }

    public string? Filial { get; set; }

    /// <summary>
    /// Required string held beside PontualidadeNavigation. Changing either one leaves the other as
    /// it was.
    /// </summary>
    public string Pontualidade { get; set; } = null!;

    public string? Transportadora { get; set; }

    public string? Conceito { get; set; }

    public string? Tipo { get; set; }

    /// <summary>
    /// Paired with the non-nullable TipoBloqueioNavigation. Like Pontualidade, this is one of two
    /// string keys whose object property is also declared non-nullable.
    /// </summary>
    public string TipoBloqueio { get; set; } = null!;

    public string? CgcCpf { get; set; }

    public string? Clifor { get; set; }

    /// <summary>
    /// A nullable byte, limited to 0 through 255 or null.
    /// </summary>
    public byte? FreteAPagar { get; set; }

    public int? Prioridade { get; set; }

    /// <summary>
    /// A non-nullable bool. Like the other bools here, it reads false on any instance created
    /// without assignment.
    /// </summary>
    public bool SemCredito { get; set; }

    /// <summary>
    /// Nullable decimal: null and 0 are kept apart, so arithmetic on it needs a rule for null.
    /// </summary>
    public decimal? LimiteCredito { get; set; }

    /// <summary>
    /// Each of the three nullable DateTime fields named Bloqueio holds either null or a date. The
    /// class does not compare them with anything.
    /// </summary>
    public DateTime? BloqueioExpedicao { get; set; }

    public DateTime? BloqueioFaturamento { get; set; }

    public bool AceitaJuntarPed { get; set; }

    public DateTime? BloqueioPedidos { get; set; }

    public int? NumeroPedidos { get; set; }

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

    public string? Obs { get; set; }

    public bool Inativo { get; set; }

    public string? Moeda { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public short? IndicaFranquia { get; set; }

    public string? CodigoTabPreco { get; set; }

    public decimal? FatorCustoFranquia { get; set; }

    public decimal? DescontoPedidoVenda { get; set; }

    public string? SeguroNumeroContrato { get; set; }

    public string? SeguroNumeroCliente { get; set; }

    public DateTime? SeguroValidade { get; set; }

    public string? ContaContabil { get; set; }

    public string? MesesSemVencimento { get; set; }

    public bool ExpedicaoCompletoPedido { get; set; }

    public bool ExpedicaoCompletoPack { get; set; }

    public bool ExpedicaoCompletoTamanhos { get; set; }

    public bool ExpedicaoCompletoCor { get; set; }

    public bool ExpedicaoCompletoCoordenado { get; set; }

    public bool ExpedicaoCompletoCartela { get; set; }

    public int? ExpedicaoPorcentagemMaior { get; set; }

    public int? ExpedicaoPorcentagemMinima { get; set; }

    public int? ExpedicaoPorcentagemTipo { get; set; }

    public decimal? ExpedicaoValorMaximo { get; set; }

    public string? ContaContabilAntecipacao { get; set; }

    public string? ContaContabilVendasTipo { get; set; }

    public string? Transportadora2 { get; set; }

    public string? TranspRedespacho { get; set; }

    public string? CtbContaContabil { get; set; }

    /// <summary>
    /// DescontoBruto through DescontoBruto4 and DescontoSobre1 through DescontoSobre4 are
    /// independent nullable decimals. No member combines them or checks their order.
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

    /// <summary>
    /// A nullable short, so values run from -32768 to 32767, or null.
    /// </summary>
    public short? ExpedicaoQtdeAdequacao { get; set; }

    public bool ExpedicaoAdequacaoCor { get; set; }

    public bool ExpedicaoAdequacaoTamanho { get; set; }

    public bool MultiDescontoAcumular { get; set; }

    public string IndicadorVenda { get; set; } = null!;

    public DateTime? DataMaiorAtraso { get; set; }

    public DateTime? DataMaiorValorFaturado { get; set; }

    public decimal? MaiorValorFaturado { get; set; }

    public DateTime? DtUltimaVenda { get; set; }

    public DateTime? DtPenultimaVenda { get; set; }

    public DateTime? DtAntepenultimaVenda { get; set; }

    public DateTime? DtPrimeiraVenda { get; set; }

    /// <summary>
    /// A non-nullable byte that defaults to 0 and cannot exceed 255.
    /// </summary>
    public byte ConteudoXpedNfe { get; set; }

    /// <summary>
    /// Both this and CliforNavigation point at CadastroCliFor objects and hold separate references.
    /// Both are declared non-nullable but start as null through null!.
    /// </summary>
    public virtual CadastroCliFor ClienteAtacadoNavigation { get; set; } = null!;

    public virtual CadastroCliFor CliforNavigation { get; set; } = null!;

    /// <summary>
    /// This and the other nullable object properties start as null. Assigning one does not update
    /// its string key, such as CodigoTabPreco, or add this record to any collection on the other
    /// object.
    /// </summary>
    public virtual TabelasPreco? CodigoTabPrecoNavigation { get; set; }

    public virtual ClienteConceito? ConceitoNavigation { get; set; }

    public virtual FormaPgto? CondicaoPgtoNavigation { get; set; }

    public virtual CtbContaPlano? CtbContaContabilNavigation { get; set; }

    public virtual Filial? FilialNavigation { get; set; }

    /// <summary>
    /// Non-nullable in declaration but null until set. Setting it neither changes Pontualidade nor
    /// adds this record to ClienteAtacPont.ClientesAtacados.
    /// </summary>
    public virtual ClienteAtacPont PontualidadeNavigation { get; set; } = null!;

    public virtual RegioesVendum? RegiaoNavigation { get; set; }

    /// <summary>
    /// Like PontualidadeNavigation, this starts as null despite its type. Setting it leaves
    /// TipoBloqueio and ClienteAtacBloq.ClientesAtacados unchanged.
    /// </summary>
    public virtual ClienteAtacBloq TipoBloqueioNavigation { get; set; } = null!;

    public virtual ClienteAtacTipo? TipoNavigation { get; set; }

    public virtual Transportadora? TransportadoraNavigation { get; set; }
}
