/*
 * Narrows the inherited Queryable of TbcPfjEndereco rows through chainable filters. Each method
 * adds a Where to the current Queryable and returns this same instance, so chained calls combine
 * as a logical AND.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class PfjEnderecoQuery : Query<TbcPfjEndereco>, IPfjEnderecoQuery
    {
        public PfjEnderecoQuery(NeoXContext context) : base(context)
        { }

        public IPfjEnderecoQuery ByIdBeltaro(int idBeltaro)
        {
            // Reassigning keeps the filter on this instance for every later call.
            Queryable = Queryable.Where(w => w.IdBeltaro == idBeltaro);
            return this;
        }

        public IPfjEnderecoQuery ByIdPfj(int idPfj)
        {
            Queryable = Queryable.Where(w => w.IdPfj == idPfj);
            return this;
        }

        public IPfjEnderecoQuery ByIdPfjEndereco(int idPfjEndereco)
        {
            Queryable = Queryable.Where(w => w.IdPfjEndereco == idPfjEndereco);
            return this;
        }
    }
}
