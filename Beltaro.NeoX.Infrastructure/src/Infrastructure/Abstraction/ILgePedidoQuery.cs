/*
 * Filters LgePedido by branch id, order item id or order number, all int values, each call
 * returning the interface for chaining.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILgePedidoQuery : IQuery<LgePedido>
    {
        ILgePedidoQuery ByIdFilialPedido(int idFilialPedido);
        ILgePedidoQuery ByIdLgePedidoItem(int idLgePedidoItem);
        ILgePedidoQuery ByNumeroPedido(int numeroPedido);
    }
}
