/*
 * Narrows queries over LnfInutilizacao records by their NfInicial value, changing the inherited
 * Queryable and returning this instance so the call can be chained.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class LnfNotaFiscalInutilizadaQuery : Query<LnfInutilizacao>, ILnfNotaFiscalInutilizadaQuery
{
    public LnfNotaFiscalInutilizadaQuery(NeoXContext context) : base(context) { }

    public ILnfNotaFiscalInutilizadaQuery ByIdNfInicial(int IdNfInicial)
    {
        // Exact match on NfInicial only; no other field of the record is compared.
        Queryable = Queryable
            .Where(x => x.NfInicial == IdNfInicial);

        return this;
    }
}
