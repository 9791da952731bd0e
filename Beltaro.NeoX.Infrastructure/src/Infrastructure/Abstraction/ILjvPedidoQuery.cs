/*
 * Filters LjvPedido by IdBeltaro, by order number or by a four-part key, and adds ByDescending,
 * which takes no argument. All four return the interface for chaining.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILjvPedidoQuery : IQuery<LjvPedido>
    {
        ILjvPedidoQuery ByIdBeltaro(long id);
        ILjvPedidoQuery ByNumeroPedido(string NumeroPedido);
        ILjvPedidoQuery ByDescending();
        ILjvPedidoQuery ByIdMelraviaIdBeltaroNumeroPedidoIdLoja(long idMelravia, long idBeltaro, string NumeroPedido, long idLoja);
    }
}
