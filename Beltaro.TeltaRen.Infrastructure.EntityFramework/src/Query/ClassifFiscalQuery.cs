/*
 * Filters ClassifFiscal rows by the ClassifFiscal1 column by narrowing the inherited Queryable,
 * and returns the same instance for chaining. A null or empty code leaves the query unchanged.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class ClassifFiscalQuery : Engine.Infrastructure.Query<ClassifFiscal>, IClassifFiscalQuery
    {
        public ClassifFiscalQuery(TeltaRenContext context) : base(context)
        {
        }

        public IClassifFiscalQuery ByClassifFiscal(string classifFiscal1)
        {
            if (!string.IsNullOrEmpty(classifFiscal1))
            {
                Queryable = Queryable.Where(x => x.ClassifFiscal1.Equals(classifFiscal1));
            }

            return this;
        }
    }
}
