/*
 * Filters Empresa rows by CodEmpresa on the inherited Queryable and returns the same instance. The
 * condition is added for every argument, null included.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class EmpresaQuery : Engine.Infrastructure.Query<Empresa>, IEmpresaQuery
    {
        public EmpresaQuery(TeltaRenContext context) : base(context)
        {
        }

        public IEmpresaQuery ByPrimaryKey(int? empresa)
        {
            Queryable = Queryable.Where(x => x.CodEmpresa == empresa);
            return this;
        }
    }
}
