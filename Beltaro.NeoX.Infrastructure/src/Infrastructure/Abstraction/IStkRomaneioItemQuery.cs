/*
 * Chainable query over romaneio items, filtered either by romaneio id or by a collection of item
 * ids; both filters return the interface.
 */
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IStkRomaneioItemQuery : IQuery<StkRomaneioItem>
    {
        IStkRomaneioItemQuery ByIdStkRomaneio(long idStkRomaneio);
        IStkRomaneioItemQuery ByIdStkRomaneioItemList(IEnumerable<long> idsRomaneioItem);
    }
}
