/*
 * Top-level sales order: store, customer identification, order number and date, quantity and value
 * totals, status flags and channel data. It nests the full customer as AddClienteCommand in
 * IdCrmPfjNavigation, together with sequences of items, payments and deliveries. Those start null
 * despite their non-nullable types, because of default!. The totals sit beside the per-item
 * values, and nothing in this type computes them or checks them against the items.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddPedidoVendaCommand
{
    public string CodLoja { get; set; } = default!;

    /// <summary>
    /// Nullable customer id; default! on a long? just leaves it null.
    /// </summary>
    public long? IdCrmPfj { get; set; } = default!;

    public string CpfCnpj { get; set; } = default!;

    public string NomeClienteVarejo { get; set; } = default!;

    public string NumeroPedido { get; set; } = default!;

    public DateTime DataPedido { get; set; }

    public decimal QtdeLiquidaTotal { get; set; }

    public decimal QtdeEntregarTotal { get; set; }
    
    public decimal? ValorTotalBruto { get; set; }
    
    public decimal? ValorDesconto { get; set; }

    /// <summary>
    /// Totals are nullable, while QtdeLiquidaTotal and QtdeEntregarTotal above read as 0 when
    /// unset.
    /// </summary>
    public decimal? ValorTotalLiquido { get; set; }

    public string DocCliente { get; set; } = default!;

    public string MotivoCancelamento { get; set; } = default!;

    public string MotivoDesconto { get; set; } = default!;

    public bool? AtualizadoPdv { get; set; }

    public bool? AtualizadoOms { get; set; }

    public string ChannelId { get; set; } = default!;

    /// <summary>
    /// Enum members marked default! start at the value 0.
    /// </summary>
    public TipoPedido TipoPedido { get; set; } = default!;

    public StatusPedido StatusPedido { get; set; } = default!;

    public PedidoOrigem PedidoOrigem { get; set; } = default!;

    public TipoEntrega TipoEntrega { get; set; } = default!;

    public DateTime? DataRequisicaoPdv { get; set; }

    public int? IdTerminal { get; set; }

    public DateTime? DataAtualizacaoStatus { get; set; }

    public int? PrdTabelaPrecoIdTabPreco { get; set; }

    public bool? IndicaPronto { get; set; }

    public bool? IndicaEncerrado { get; set; }

    public bool? AtualizadoCancelamentoOms { get; set; }

    public string CnpjIntermediador { get; set; } = default!;

    /// <summary>
    /// Optional-looking but non-nullable; it starts null until a sender fills it.
    /// </summary>
    public AddClienteCommand IdCrmPfjNavigation { get; set; } = default!;

    public IEnumerable<AddPedidoItemCommand> LjvPedidoItems { get; set; } = default!;

    public IEnumerable<AddPedidoPagamentoCommand> LjvPedidoPgtos { get; set; } = default!;

    public IEnumerable<AddPedidoEntregaCommand> LjvPedidoEntregas { get; set; } = default!;
}
