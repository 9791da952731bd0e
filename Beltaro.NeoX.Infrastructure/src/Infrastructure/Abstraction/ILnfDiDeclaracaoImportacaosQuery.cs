/*
 * Filters LnfDiDeclaracaoImportacao by a list of DI strings, returning the interface so further
 * calls can chain.
 */
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public interface ILnfDiDeclaracaoImportacaosQuery : IQuery<LnfDiDeclaracaoImportacao>
    {
        ILnfDiDeclaracaoImportacaosQuery ByListDI(IEnumerable<string> dis);
    }
}
