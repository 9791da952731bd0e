/*
 * Maps a barcode to a fiscal item id by joining barcode rows to SKU product rows.
 */
using Beltaro.NeoX.Domain.Abstraction.Repositories;
using Beltaro.NeoX.Infrastructure.Abstraction;
using System.Linq;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Repository
{

    public class PrdItemFiscalRepository : IPrdItemFiscalRepository
    {
        private readonly IPrdSkuCodigoBarraQuery _prdSkuCodigoBarraQuery;
        private readonly IPrdSkuProdutoQuery _prdSkuProdutoQuery;

        public PrdItemFiscalRepository(IPrdSkuCodigoBarraQuery prdSkuCodigoBarraQuery, IPrdSkuProdutoQuery prdSkuProdutoQuery)
        {
            _prdSkuCodigoBarraQuery = prdSkuCodigoBarraQuery;

            _prdSkuProdutoQuery = prdSkuProdutoQuery;
        }

        public int? GetIdItemFiscal(string codItemFiscal)
        {
            // Barcode rows are joined to products on IdSku and projected to ExIdItemFiscal; with
            // no match FirstOrDefault gives null, and with several matches no ordering is applied
            // before the first is taken.
            return _prdSkuCodigoBarraQuery.ByCodBarras(codItemFiscal)
                .AsQueryable()
                .Join(
                    _prdSkuProdutoQuery.AsQueryable()
                    , a => a.IdSku
                    , b => b.IdSku
                    , (a, b) => b.ExIdItemFiscal)
                .FirstOrDefault();
        }
    }
}
