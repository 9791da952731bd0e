/*
 * Narrows a query over LnfDiDeclaracaoImportacao rows to those whose NumeroDi is in a given list,
 * then returns the same object so more filters can be chained on it.
 */
using System.Collections.Generic;
using System.Linq;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.EntityFramework;

namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    public class LnfDiDeclaracaoImportacaosQuery : Query<LnfDiDeclaracaoImportacao>, ILnfDiDeclaracaoImportacaosQuery
    {
        public LnfDiDeclaracaoImportacaosQuery(NeoXContext context) : base(context)
        {
        }

        public ILnfDiDeclaracaoImportacaosQuery ByListDI(IEnumerable<string> dis)
        {
            // The stored Queryable is replaced, not copied, so this filter is combined with any
            // applied earlier; an empty list matches no rows.
            Queryable = Queryable.Where(w => dis.Contains(w.NumeroDi));
            return this;
        }
    }
}
