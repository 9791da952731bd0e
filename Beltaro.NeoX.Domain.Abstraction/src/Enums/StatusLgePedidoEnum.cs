namespace Beltaro.NeoX.Domain.Abstraction.Enums;

/// <summary>
/// Purchase-order status domain (LgePedidoStatus.LxStatusLgePedido) for the two states the invoice
/// import settles orders to, numbered as the order statuses in StatusPedido.
/// </summary>
public enum StatusLgePedidoEnum
{
    Cancelado = 4,
    Encerrado = 5
}
