using System;
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILjvPedidoPgtoQuery : IQuery<LjvPedidoPgto>
    {
        ILjvPedidoPgtoQuery ByDescending();
        ILjvPedidoPgtoQuery ByIdPedido(long? IdPedido);
        ILjvPedidoPgtoQuery ByIdTipoPagamento(byte LxIdTipoPgto);
        ILjvPedidoPgtoQuery ByParcela(int? Parcela);
        ILjvPedidoPgtoQuery ByValor(decimal? Valor);
        ILjvPedidoPgtoQuery ByVencimento(DateTime Vencimento);
        ILjvPedidoPgtoQuery ByIdPedidoParcela(long? IdPedido, int? Parcela);
    }
}
