/*
 * Holds one store order: origin and pickup branches, customer, seller, price table, payment and
 * delivery data, fiscal printer and pre-sale fields, B2C and external order references, and
 * scheduling and intermediary details. The members declared here compute and validate nothing, so
 * totals, statuses and flags hold whatever the caller stores. Seven navigation properties link to
 * customer, two branches, seller, price table, delivery address and payment form. Only
 * FilialOrigem, FilialRetirada and TabelaPreco are non-nullable, and they start as null! until
 * they are loaded or assigned.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaPedido
{
    public string CodigoFilialOrigem { get; set; } = null!;

    public string CodigoFilialRetirada { get; set; } = null!;

    public short TipoPedido { get; set; }

    public string? CodigoCliente { get; set; }

    public string? Vendedor { get; set; }

    public string CodigoTabPreco { get; set; } = null!;

    public string? OperacaoVenda { get; set; }

    public string? CodFormaPgto { get; set; }

    /// <summary>
    /// QtdeTotal is an int, while ValorTotal, Desconto and DescontoPgto are decimals. None is
    /// derived from items here, so each holds whatever was last assigned.
    /// </summary>
    public int? QtdeTotal { get; set; }

    public decimal? ValorTotal { get; set; }

    public decimal? Desconto { get; set; }

    public string? CodigoFilialVenda { get; set; }

    public DateTime? DataVenda { get; set; }

    public string? TicketVenda { get; set; }

    public bool Cancelado { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? Obs { get; set; }

    /// <summary>
    /// Pedido is a non-nullable int, so a new instance holds 0 until a number is assigned.
    /// </summary>
    public int Pedido { get; set; }

    public DateTime? Data { get; set; }

    public bool Entregue { get; set; }

    public bool DigitacaoEncerrada { get; set; }

    public decimal? DescontoPgto { get; set; }

    public string? Usuario { get; set; }

    /// <summary>
    /// Data da Previsão de Reposição do Pedido caso o pedido seja cancelado
    /// </summary>
    public DateTime? PrevisaoRetorno { get; set; }

    public DateTime? DataEntrega { get; set; }

    public int? IdEnderecoEntrega { get; set; }

    public string? StatusLjPedido { get; set; }

    public int? IdLojaPedidoLote { get; set; }

    public decimal? Frete { get; set; }

    public string? NomeEntrega { get; set; }

    public string? MensagemCartao { get; set; }

    public byte? LxStatusPedido { get; set; }

    public string? CodigoDesconto { get; set; }

    public short? MotivoCancelamento { get; set; }

    public string? StatusClearsale { get; set; }

    public int? CcfVenda { get; set; }

    /// <summary>
    /// CNPJ emissor do DAV
    /// </summary>
    public string? CnpjEstabelecimento { get; set; }

    public int? CooDav { get; set; }

    public int? CooVenda { get; set; }

    public string? CpfCgcEcf { get; set; }

    /// <summary>
    /// TipoEcf is the only property given an initial value other than null!. A new order starts
    /// with the string ecf-if, so it is non-null even when nothing assigns it.
    /// </summary>
    public string TipoEcf { get; set; } = "ecf-if";

    /// <summary>
    /// Indica que o pedido foi impresso via DAV
    /// </summary>
    public bool? DavImpresso { get; set; }

    public int? IdAcaoCampanha { get; set; }

    public string? IdEquipamentoDav { get; set; }

    public string? IdentificacaoCliente { get; set; }

    public byte[]? LxHash { get; set; }

    public byte? LxTipoPreVenda { get; set; }

    public string? Marca { get; set; }

    public string? MfAdicional { get; set; }

    public string? Modelo { get; set; }

    /// <summary>
    /// NaoGravaCpfEcf, PfPjEcf and the other bool? members are tri-state, so null differs from
    /// false. A check such as == true treats null like false.
    /// </summary>
    public bool? NaoGravaCpfEcf { get; set; }

    public string? NfNumeroVenda { get; set; }

    public bool? PfPjEcf { get; set; }

    public short? SeqEcfCfDav { get; set; }

    public string? SequencialPreVenda { get; set; }

    public string? SerieNfVenda { get; set; }

    public string? TituloDav { get; set; }

    public Guid? UidAtendimento { get; set; }

    /// <summary>
    /// StatusB2C, LxPedidoOrigem, SituacaoOms and TipoEntrega are nullable bytes, limited to 0
    /// through 255 when set.
    /// </summary>
    public byte? StatusB2C { get; set; }

    public string? IdEntregaOrigem { get; set; }

    public string? IdPedidoOrigem { get; set; }

    public byte? LxPedidoOrigem { get; set; }

    public string? Observacoes { get; set; }

    public byte? SituacaoOms { get; set; }

    public byte? TipoEntrega { get; set; }

    public string? Transportadora { get; set; }

    public int? CodigoCampanha { get; set; }

    public string? FormaEnvio { get; set; }

    public string? Tracking { get; set; }

    public bool? B2CLoja { get; set; }

    public string? PedidoWeb { get; set; }

    public string? PedidoIdOrigem { get; set; }

    public int? Volume { get; set; }

    public decimal? Peso { get; set; }

    public string? CodigoSite { get; set; }

    public bool? Conferido { get; set; }

    public DateTime? DataFaturamento { get; set; }

    /// <summary>
    /// Indica se o cliente solicitou uma entrega agendada?
    /// </summary>
    public bool? EntregaAgendada { get; set; }

    /// <summary>
    /// Período do Agendamento
    /// </summary>
    public string? PeriodoAgendamento { get; set; }

    /// <summary>
    /// Data do Agendamento
    /// </summary>
    public DateTime? DataAgendamento { get; set; }

    /// <summary>
    /// 0 Realizado pelo site / Indicacao de Usuario Intermediador
    /// </summary>
    public int? IdIntermediador { get; set; }

    /// <summary>
    /// Pagamento realizado por meios do Intermediador
    /// </summary>
    public bool? PgtoIntermediador { get; set; }

    public string? DescMeioPgto { get; set; }

    /// <summary>
    /// StatusPedido and SituacaoPedido sit alongside StatusLjPedido, a string, and LxStatusPedido,
    /// a byte. This class keeps all four independently and never syncs them.
    /// </summary>
    public byte? StatusPedido { get; set; }

    public byte? SituacaoPedido { get; set; }

    public decimal? OutrasDespesas { get; set; }

    public decimal? OutrasDespesasItens { get; set; }

    public virtual ClientesVarejo? Cliente { get; set; }

    /// <summary>
    /// FilialOrigem and FilialRetirada are two navigations of the same type, LojasVarejo, so they
    /// can refer to the same branch or to different ones.
    /// </summary>
    public virtual LojasVarejo FilialOrigem { get; set; } = null!;

    public virtual LojasVarejo FilialRetirada { get; set; } = null!;

    public virtual LojaVendedore? VendedorNavigation { get; set; }

    public virtual TabelasPreco TabelaPreco { get; set; } = null!;

    public virtual ContatoEndereco? EnderecoEntrega { get; set; }

    public virtual LojaFormasPgto? FormaPgtoNavigation { get; set; }
}
