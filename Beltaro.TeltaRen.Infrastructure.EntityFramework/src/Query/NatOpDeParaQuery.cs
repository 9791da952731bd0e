/*
 * Narrows NatOpDePara rows by IdOperacaoFinalidade, chaining on the inherited Queryable.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;
using System.Linq;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class NatOpDeParaQuery : Query<NatOpDePara>, INatOpDeParaQuery
    {
        public NatOpDeParaQuery(TeltaRenContext context) : base(context)
        {

        }

        public INatOpDeParaQuery ByOperacaoFinalidade(int idOperacaofinalidade)
        {
            // Zero is treated as no value: it adds no filter, so rows with id 0 cannot be selected
            // through this method.
            if (idOperacaofinalidade != 0)
            {
                this.Queryable = this.Queryable.Where(x => x.IdOperacaoFinalidade.Equals(idOperacaofinalidade));
            }
            return this;
        }
    }
}
