/*
 * Narrows LojaIntermediadoresTransacaoFilial rows by CodFilial and IdIntermediador. It adds one
 * Where clause to the inherited Queryable and returns the same instance, so calls chain.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class IntermediadorFilialLojaQuery(TeltaRenContext context) : Query<LojaIntermediadoresTransacaoFilial>(context), IIntermediadorFilialLoja

    {
        public IIntermediadorFilialLoja ByIntermediadorID(string codFilial, int IdIntermediador)
        {
            // An empty codFilial skips the whole filter, including the IdIntermediador test.
            if (!string.IsNullOrEmpty(codFilial))
            {
                Queryable = Queryable.Where(x => x.CodFilial.Equals(codFilial) && x.IdIntermediador.Equals(IdIntermediador));
            }
            return this;
        }
    }
}
