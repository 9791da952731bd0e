/*
 * Filters CrmPfj rows by CNPJ/CPF, id, IdBandeiraRede and IdBeltaro, and can order them by id from
 * highest to lowest. Every method rewrites the inherited Queryable and returns this, so calls
 * chain and their conditions join with AND.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class CrmPfjQuery : Query<CrmPfj>, ICrmPfjQuery
    {
        public CrmPfjQuery(NeoXContext context) : base(context)
        {
        }

        public ICrmPfjQuery ByCnpjCpf(string cnpjCpf)
        {
            Queryable = Queryable.Where(w => w.CnpjCpf == cnpjCpf);
            return this;
        }

        /// <summary>
        /// Applies the same CnpjCpf condition as ByCnpjCpf, so calling both with one value filters
        /// nothing further.
        /// </summary>
        public ICrmPfjQuery ByCpfCnpj(string cpfcnpj)
        {
            Queryable = Queryable.Where(x => x.CnpjCpf == cpfcnpj);
            return this;
        }

        /// <summary>
        /// Sorts by IdCrmPfj from highest to lowest, so reading the first row gives the largest id
        /// that passes the filters. Where calls made after this keep the order.
        /// </summary>
        public ICrmPfjQuery ByDescending()
        {
            Queryable = Queryable.OrderByDescending(x => x.IdCrmPfj);
            return this;
        }

        /// <summary>
        /// A null argument matches rows whose IdBandeiraRede is null, because EF Core turns a
        /// comparison with a null parameter into IS NULL.
        /// </summary>
        public ICrmPfjQuery ByIdBandeiraRede(int? IdBandeiraRede)
        {
            Queryable = Queryable.Where(x => x.IdBandeiraRede == IdBandeiraRede);
            return this;
        }

        public ICrmPfjQuery ByCnpjCpfIdBandeiraRede(string cnpjCpf, int? IdBandeiraRede)
        {
            Queryable = Queryable.Where(w => w.CnpjCpf == cnpjCpf
                && w.IdBandeiraRede == IdBandeiraRede);
            return this;
        }

        public ICrmPfjQuery ByIdCrmPfj(long idCrmPfj)
        {
            Queryable = Queryable.Where(w => w.IdCrmPfj == idCrmPfj);
            return this;
        }

        /// <summary>
        /// Three-part match; a null idBeltaro or IdBandeiraRede selects only rows where that column
        /// is null.
        /// </summary>
        public ICrmPfjQuery ByIdBeltaroCnpjCpfIdBandeiraRede(int? idBeltaro, string cnpjCpf, int? IdBandeiraRede)
        {
            Queryable = Queryable.Where(w => w.IdBeltaro == idBeltaro
            && w.CnpjCpf == cnpjCpf
            && w.IdBandeiraRede == IdBandeiraRede);
            return this;
        }
    }
}
