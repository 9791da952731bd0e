/*
 * Builds filters over CrmPfjEndEletronico rows by address value, inactive flag, type code and
 * owner id. Each By method wraps the inherited Queryable in one more Where and returns the same
 * instance. Chained calls therefore combine with AND, and nothing is sent to the database until
 * the query is read.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
   public class CrmPfjEnderecoEletronicoQuery : Query<CrmPfjEndEletronico>, ICrmPfjEnderecoEletronicoQuery
    {
        public CrmPfjEnderecoEletronicoQuery(NeoXContext context) : base(context)
        {
        }

        public ICrmPfjEnderecoEletronicoQuery ByEnderecoEletronico(string EnderecoEletronico)
        {
            this.Queryable = this.Queryable.Where(x => x.EnderecoEletronico == EnderecoEletronico);
            return this;
        }

        /// <summary>
        /// The conditions stack, so ByInativo(true) followed by ByInativo(false) leaves a filter
        /// that no row can meet.
        /// </summary>
        public ICrmPfjEnderecoEletronicoQuery ByInativo(bool inativo)
        {
            this.Queryable = this.Queryable.Where(x => x.Inativo == inativo);
            return this;
        }

        public ICrmPfjEnderecoEletronicoQuery ByTipoEndEletronico(byte LxTipoEndEletronico)
        {
            this.Queryable = this.Queryable.Where(x => x.LxTipoEndEletronico == LxTipoEndEletronico);
            return this;
        }
        public ICrmPfjEnderecoEletronicoQuery ByIdCrmPfj(long IdCrmPfj)
        {
            this.Queryable = this.Queryable.Where(x => x.IdCrmPfj == IdCrmPfj);
            return this;
        }
    }
}
