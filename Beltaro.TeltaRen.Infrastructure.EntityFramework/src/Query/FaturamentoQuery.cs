/*
 * Selects Faturamento rows by NfSaida, SerieNf and Filial together on the inherited Queryable, and
 * returns the same instance.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class FaturamentoQuery : Engine.Infrastructure.Query<Faturamento>, IFaturamentoQuery
    {
        public FaturamentoQuery(TeltaRenContext context) : base(context)
        {
        }

        public IFaturamentoQuery ByPrimaryKey(string nfSaida, string serieNf, string filial)
        {
            // The three values act as one key, and none is checked for null or empty before the
            // condition is added.
            Queryable = Queryable.Where(x => x.NfSaida == nfSaida && x.SerieNf == serieNf && x.Filial == filial);
            return this;
        }
    }
}
