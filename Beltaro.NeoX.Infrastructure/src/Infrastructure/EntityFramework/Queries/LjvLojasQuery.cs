/*
 * Filters the same LjvLoja entity as LjvLojaQuery behind a separate interface, by CodLoja, IdLoja
 * or active flag. Each call adds a Where and returns this.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvLojasQuery(NeoXContext context) : Query<LjvLoja>(context), ILjvLojasQuery
    {
        public ILjvLojasQuery ByCodLoja(string CodLoja)
        {
            Queryable = Queryable.Where(x => x.CodLoja == CodLoja);
            return this;
        }

        public ILjvLojasQuery ById(int? IdLoja)
        {
            // IdLoja is nullable and compared as given, so null is not treated as "no filter".
            Queryable = Queryable.Where(x => x.IdLoja == IdLoja);
            return this;
        }

        public ILjvLojasQuery ByInativo(bool inativo)
        {
            Queryable = Queryable.Where(w => w.Inativo == inativo);
            return this;
        }
    }
}
