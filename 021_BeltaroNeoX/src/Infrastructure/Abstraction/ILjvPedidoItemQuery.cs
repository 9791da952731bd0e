using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILjvPedidoItemQuery : IQuery<LjvPedidoItem>
    {
        ILjvPedidoItemQuery ByCodBarra(string codBarras);
        ILjvPedidoItemQuery ByCodSku(int codSku);
        ILjvPedidoItemQuery ByIdPedidoCodSku(long idPedido, int codSku);
        ILjvPedidoItemQuery ByDescending();
    }
}
