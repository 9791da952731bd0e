/*
 * Describes one consumable line of a sales order: the order and consumable codes, delivery dates
 * and place, quantities and values by stage, price, discounts, IPI, commissions, client reference
 * and conversion data, and a byte-array timestamp. PedidoNavigation points to the Venda whose
 * VendasConsumivels collection holds such lines.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public partial class VendasConsumivel
{
    public string Pedido { get; set; } = null!;

    public string Consumivel { get; set; } = null!;

    public string? ItemPedido { get; set; }

    /// <summary>
    /// Entrega and LimiteEntrega are non-nullable DateTime, so on an unset instance they hold
    /// DateTime.MinValue rather than null.
    /// </summary>
    public DateTime Entrega { get; set; }

    public DateTime LimiteEntrega { get; set; }

    public string? CodigoLocalEntrega { get; set; }

    public string? NumeroEntrega { get; set; }

    public string? StatusVendaAtual { get; set; }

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

    public string? ObsItem { get; set; }

    public string? ReferenciaCliente { get; set; }

    public string? DescVendaCliente { get; set; }

    public string? UnidadeCliente { get; set; }

    public decimal? FatorConversaoCliente { get; set; }

    public decimal? ComissaoItem { get; set; }

    public decimal? ComissaoItemGerente { get; set; }

    public decimal? LicenciadoRoyalties { get; set; }

    public decimal? PorcentagemItemRateio { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    /// <summary>
    /// A non-nullable byte array initialised with null!, so a new instance holds null here until it
    /// is assigned.
    /// </summary>
    public byte[] Timestamp { get; set; } = null!;

    public string? IdModificacao { get; set; }

    public short? SequencialDigitacao { get; set; }

    /// <summary>
    /// Nullable, while Pedido is a required string, so a line can carry its order code without the
    /// Venda being loaded.
    /// </summary>
    public virtual Venda? PedidoNavigation { get; set; }
}
