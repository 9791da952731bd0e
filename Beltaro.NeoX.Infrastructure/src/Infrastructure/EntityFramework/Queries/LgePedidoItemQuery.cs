/*
 * Builds LgePedidoItem queries from filters on the item itself and on related rows reached through
 * navigations: the SKU, the parent order and the order's filial. Each method writes one Where back
 * into the inherited Queryable and returns this, so chained calls combine as AND.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LgePedidoItemQuery : Query<LgePedidoItem>, ILgePedidoItemQuery
    {
        public LgePedidoItemQuery(NeoXContext context) : base(context)
        {
        }

        /// <summary>
        /// A row matches if the SKU's CodItemFiscal equals codItemFiscal, or one of the SKU's
        /// supplier references equals referenciaFornecedor.
        /// </summary>
        public ILgePedidoItemQuery ByCodItemFiscalOuReferenciaFornecedor(string codItemFiscal, string referenciaFornecedor)
        {
            // Either condition alone is enough, so an item found through a supplier reference may
            // carry a different CodItemFiscal.
            Queryable = Queryable.Where(w => w.IdSkuNavigation.CodItemFiscal == codItemFiscal || w.IdSkuNavigation.PrdSkuFornecedores.Any(f => f.RefFornecedor == referenciaFornecedor));
            return this;
        }

        public ILgePedidoItemQuery ByFilialCnpj(string filialCnpj)
        {            
            // Walks from item to order to filial to TbcFilialPfj and compares CnpjCpf there, so
            // the match depends on the order's filial, not on the item.
            Queryable = Queryable.Where(w => w.IdLgePedidoNavigation.IdFilialPedidoNavigation.TbcFilialPfj.CnpjCpf == filialCnpj);
            return this;
        }

        public ILgePedidoItemQuery ByIdSku(int idSku)
        {
            Queryable = Queryable.Where(w => w.IdSku == idSku);
            return this;
        }

        public ILgePedidoItemQuery ByNumItemFornecedor(string numeroItemFornecedor)
        {
            Queryable = Queryable.Where(w => w.NumItemFornecedor == numeroItemFornecedor);
            return this;
        }

        public ILgePedidoItemQuery ByNumPedidoFornecedor(int numeroPedido)
        {
            // Compares NumeroPedido on the parent order, not a field of the item.
            Queryable = Queryable.Where(w => w.IdLgePedidoNavigation.NumeroPedido == numeroPedido);
            return this;
        }
    }
}
