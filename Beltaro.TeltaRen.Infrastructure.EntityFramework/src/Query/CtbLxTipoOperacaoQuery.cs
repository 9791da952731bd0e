/*
 * Filters CtbLxTipoOperacao rows by operation type number or description on the inherited
 * Queryable. Both methods are explicit interface implementations. They can be reached only through
 * an ICtbLxTipoOperacaoQuery reference, not through the class type.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class CtbLxTipoOperacaoQuery : Engine.Infrastructure.Query<CtbLxTipoOperacao>, ICtbLxTipoOperacaoQuery
    {
        public CtbLxTipoOperacaoQuery(TeltaRenContext context) : base(context)
        {
        }

        ICtbLxTipoOperacaoQuery ICtbLxTipoOperacaoQuery.ByCtbLxTipoOperacao(int cbLxTipoOperacao)
        {
            // Zero is treated as unset. Any other value, including a negative one, filters on
            // CtbTipoOperacao.
            if (cbLxTipoOperacao != 0)
            {
                Queryable = Queryable.Where(x => x.CtbTipoOperacao.Equals(cbLxTipoOperacao));
            }

            return this;
        }

        ICtbLxTipoOperacaoQuery ICtbLxTipoOperacaoQuery.ByDescTipoOperacao(string descTipoOperacao)
        {
            // Null or empty descriptions add no condition.
            if (!string.IsNullOrEmpty(descTipoOperacao))
            {
                Queryable = Queryable.Where(x => x.DescTipoOperacao.Equals(descTipoOperacao));
            }

            return this;
        }
    }
}
