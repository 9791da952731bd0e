using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfRegraCfopQuery : Query<LcfRegraCfop>, ILcfRegraCfopQuery
    {
        public LcfRegraCfopQuery(NeoXContext context) : base(context)
        {
        }

        /// <summary>
        /// Matches a rule when the CFOP is either the in-state or the interstate CFOP of that rule.
        /// </summary>
        public ILcfRegraCfopQuery ByIdCfopUfInternoOuIterestadual(short idCfop)
        {
            Queryable = Queryable.Where(w => w.IdCfopUfInterno == idCfop || w.IdCfopUfInterestadual == idCfop);
            return this;
        }

        public ILcfRegraCfopQuery ByIdFinalidade(short idFinalidade)
        {
            Queryable = Queryable.Where(w => w.IdFinalidade == idFinalidade);
            return this;
        }

        public ILcfRegraCfopQuery ByInativo(bool inativo)
        {
            Queryable = Queryable.Where(w => w.Inativo == inativo);
            return this;
        }

        /// <summary>
        /// Returns the first active rule for the CFOP, or null if none exists. There is no
        /// ordering, so with several matches which one comes back is not defined. AsQueryable resets
        /// the filters, so the next lookup starts from a clean query.
        /// </summary>
        public LcfRegraCfop GetRegraCFOPByCFOP(short idCfop)
        {
            return this.ByInativo(false).ByIdCfopUfInternoOuIterestadual(idCfop).AsQueryable().FirstOrDefault();
        }

        /// <summary>
        /// Same as GetRegraCFOPByCFOP but restricted to finalidade 461. AsQueryable resets the
        /// filters, so later calls are not narrowed by them.
        /// </summary>
        public LcfRegraCfop GetRegraCFOPDoacaoByCFOP(short idCfop)
        {
            //461 é o Id de Doação
            return this.ByIdFinalidade(461).ByInativo(false).ByIdCfopUfInternoOuIterestadual(idCfop).AsQueryable().FirstOrDefault();
        }
    }
}
