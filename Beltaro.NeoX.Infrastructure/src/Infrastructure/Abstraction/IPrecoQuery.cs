/*
 * Chainable query over SKU prices (PrdSkuPreco), filtered by store and by SKU. WithCodigoBarras
 * also returns the interface.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IPrecoQuery : IQuery<PrdSkuPreco>
    {
        IPrecoQuery WithCodigoBarras();
        IPrecoQuery ByIdLoja(int idLoja);
        IPrecoQuery BySku(int sku);
    }
}
