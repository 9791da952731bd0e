/*
 * Filters TbcClienteAtacado rows by IdClienteAtacado through the inherited Queryable and returns
 * the same query object for chaining.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class TbcClienteAtacadosQuery(NeoXContext context) : Query<TbcClienteAtacado>(context), ITbcClienteAtacadosQuery
{
    public ITbcClienteAtacadosQuery ByIdClienteAtacado(int IdClienteAtacado)
    {
        Queryable = Queryable.Where(w => w.IdClienteAtacado == IdClienteAtacado);

        return this;
    }
}
