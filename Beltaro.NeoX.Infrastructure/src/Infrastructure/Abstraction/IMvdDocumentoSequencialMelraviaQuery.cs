/*
 * Chainable query over MvdDocumentoSequencialMelravia rows, narrowed by a whole collection of int
 * ids at once rather than by a single id.
 */
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface IMvdDocumentoSequencialMelraviaQuery : IQuery<MvdDocumentoSequencialMelravia>
    {
        IMvdDocumentoSequencialMelraviaQuery ByIdDocumentoSequencialMelraviaList(IEnumerable<int> idDocumentoSequencialMelravia);
    }
}
