/*
 * Filters LgePedidoItem by fiscal item code or supplier reference, branch CNPJ, supplier item
 * number or supplier order number; each call is chainable.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILgePedidoItemQuery : IQuery<LgePedidoItem>
    {
        ILgePedidoItemQuery ByCodItemFiscalOuReferenciaFornecedor(string codItemFiscal, string referenciaFornecedor);
        ILgePedidoItemQuery ByFilialCnpj(string filialCnpj);
        ILgePedidoItemQuery ByNumItemFornecedor(string numeroItemFornecedor);
        ILgePedidoItemQuery ByNumPedidoFornecedor(int numeroPedido);
    }
}
