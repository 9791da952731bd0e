using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILjvPedidoQuery : IQuery<LjvPedido>
    {
        ILjvPedidoQuery ByIdPedido(long id);
        ILjvPedidoQuery ByIdBeltaro(long id);
        ILjvPedidoQuery ByIdLoja(long idLoja);
        ILjvPedidoQuery ByNumeroPedido(string NumeroPedido);
        ILjvPedidoQuery ByDescending();
        ILjvPedidoQuery ByIdMelravia(long idMelravia);
        ILjvPedidoQuery ByIdMelraviaIdBeltaroNumeroPedidoIdLoja(long idMelravia, long idBeltaro, string NumeroPedido, long idLoja);
    }
}
