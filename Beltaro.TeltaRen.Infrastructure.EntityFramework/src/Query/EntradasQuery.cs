/*
 * Selects Entradas rows by NfEntrada, SerieNfEntrada and NomeClifor together, narrowing the
 * inherited Queryable and returning the same instance.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class EntradasQuery : Engine.Infrastructure.Query<Entradas>, IEntradasQuery
    {
        public EntradasQuery(TeltaRenContext context) : base(context)
        {
        }

        public IEntradasQuery ByPrimaryKey(string nfEntrada, string serieNfEntrada, string nomeClifor)
        {
            // All three values form one condition, with no skipping of empty values.
            Queryable = Queryable.Where(x => x.NfEntrada == nfEntrada && x.SerieNfEntrada == serieNfEntrada && x.NomeClifor == nomeClifor);
            return this;
        }
    }
}
