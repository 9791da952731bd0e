/*
 * Builds LjvLoja queries by store id, filial id, active flag, or the CNPJ of the store's filial.
 * Each call adds a Where to the inherited Queryable and returns this, so chained filters combine
 * as AND.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LjvLojaQuery : Query<LjvLoja>, ILjvLojaQuery
    {
        public LjvLojaQuery(NeoXContext context) : base(context)
        {
        }

        public ILjvLojaQuery ByCnpj(string cnpj)
        {
            // The CNPJ is read through IdFilialPfjNavigation and TbcFilialPfj, so the comparison
            // runs on the related filial row rather than on the store.
            Queryable = Queryable.Where(w => w.IdFilialPfjNavigation.TbcFilialPfj.CnpjCpf == cnpj);
            return this;
        }

        public ILjvLojaQuery ByIdFilialPfj(int idFilialPfj)
        {
            Queryable = Queryable.Where(w => w.IdFilialPfj == idFilialPfj);
            return this;
        }

        public ILjvLojaQuery ByIdLoja(int idLoja)
        {
            Queryable = Queryable.Where(w => w.IdLoja == idLoja);
            return this;
        }

        public ILjvLojaQuery ByInativo(bool inativo)
        {
            Queryable = Queryable.Where(w => w.Inativo == inativo);
            return this;
        }
    }
}
