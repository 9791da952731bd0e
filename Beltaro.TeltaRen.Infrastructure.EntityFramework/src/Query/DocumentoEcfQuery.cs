/*
 * Finds LjDocumentoEcf records by branch, equipment and Coo, and computes the next document id for
 * a branch from the current Queryable.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class DocumentoEcfQuery : Engine.Infrastructure.Query<LjDocumentoEcf>, IDocumentoEcfQuery
    {
        public DocumentoEcfQuery(TeltaRenContext context) : base(context)
        {
        }

        public IDocumentoEcfQuery ByCodigoFilialIdEquipamentoCoo(string codigoFilial, string idEquipamento, int? coo)
        {
            // All three values are compared as given, with no skipping of null or empty input.
            Queryable = Queryable.Where(w => w.CodigoFilial == codigoFilial &&
                                             w.IdEquipamento == idEquipamento &&
                                             w.Coo == coo);
            return this;
        }

        public int NextIdByBranch(string branch)
        {
            if (!string.IsNullOrWhiteSpace(branch))
            {
                // Max runs the query at once, over any filters already applied. For example, a
                // highest id of 41 gives 42. With no rows, Max returns null, which is read as 0,
                // so the result is 1.
                return Queryable.Where(w => w.CodigoFilial == branch).Max(m => m.IdDocumentoEcf).GetValueOrDefault() + 1;
            }
            // A blank branch returns 0 instead of a next id.
            return 0;
        }

    }
}
