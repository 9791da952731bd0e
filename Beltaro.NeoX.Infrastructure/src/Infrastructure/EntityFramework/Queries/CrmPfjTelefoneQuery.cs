/*
 * Filters CrmPfjTelefone rows by DDI, DDD, number, inactive flag and owner id. Each method adds a
 * Where to the inherited Queryable and returns this, so chained calls combine with AND.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class CrmPfjTelefoneQuery : Query<CrmPfjTelefone>, ICrmPfjTelefoneQuery
    {
        public CrmPfjTelefoneQuery(NeoXContext context) : base(context)
        {
        }

        public ICrmPfjTelefoneQuery ByDdd(string ddd)
        {
            Queryable = Queryable.Where(x => x.Ddd == ddd);
            return this;
        }

        public ICrmPfjTelefoneQuery ByDdi(string ddi)
        {
            Queryable = Queryable.Where(x => x.Ddi == ddi);
            return this;
        }

        public ICrmPfjTelefoneQuery ByInativo(bool inativo)
        {
            Queryable = Queryable.Where(x => x.Inativo == inativo);
            return this;
        }

        /// <summary>
        /// Only the Telefone column is compared here. To match a full number, chain ByDdi, ByDdd
        /// and ByTelefone, for example ddd "11" with telefone "912345678".
        /// </summary>
        public ICrmPfjTelefoneQuery ByTelefone(string telefone)
        {
            Queryable = Queryable.Where(x => x.Telefone == telefone);
            return this;
        }
        
        /// <summary>
        /// Gives every phone row of one owner; add ByInativo(false) to keep only active rows.
        /// </summary>
        public ICrmPfjTelefoneQuery ByIdCrmPfj(long IdCrmPfj)
        {
            Queryable = Queryable.Where(x => x.IdCrmPfj == IdCrmPfj);
            return this;
        }
    }
}
