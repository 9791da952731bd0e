/*
 * Narrows LojaIntermediadoresTransacao rows by Cnpj, and ByIntermediadorCnpjFilial also requires a
 * linked LojaIntermediadoresTransacaoFilials entry with a given CodFilial. Each method adds to the
 * inherited Queryable and returns the same instance for chaining.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class IntermediadorLojaQuery(TeltaRenContext context) : Query<LojaIntermediadoresTransacao>(context), IIntermediadorLoja

    {
        public IIntermediadorLoja ByIntermediadorCnpj(string Cnpj)
        {
            if (!string.IsNullOrEmpty(Cnpj))
            {
                Queryable = Queryable.Where(x => x.Cnpj.Equals(Cnpj));
            }
            return this;
        }

        public IIntermediadorLoja ByIntermediadorCnpjFilial(string Cnpj, string CodFilial)
        {
            // Only Cnpj is checked here, and CodFilial is compared as given. A row matches only if
            // at least one of its linked rows has that CodFilial.
            if (!string.IsNullOrEmpty(Cnpj))
            {
                Queryable = Queryable.Where(x => x.Cnpj.Equals(Cnpj) && x.LojaIntermediadoresTransacaoFilials.Any(y => y.CodFilial.Equals(CodFilial)));
            }
            return this;
        }
    }
}
