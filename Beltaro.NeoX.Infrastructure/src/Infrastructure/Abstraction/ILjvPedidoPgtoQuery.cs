/*
 * Filters LjvPedidoPgto by order id and installment together; both arguments are nullable.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILjvPedidoPgtoQuery : IQuery<LjvPedidoPgto>
    {
        ILjvPedidoPgtoQuery ByIdPedidoParcela(long? IdPedido, int? Parcela);
    }
}
