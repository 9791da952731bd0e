/*
 * Builds StkRomaneioNf queries by entry invoice id, exit invoice id and romaneio id. Each filter
 * narrows the shared Queryable and returns this instance, so calls chain.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class LnfNotaFiscalRomaneioQuery : Query<StkRomaneioNf>, IStkRomaneioNfQuery
{
    public LnfNotaFiscalRomaneioQuery(NeoXContext context) : base(context) { }

    /// <summary>
    /// The entry and exit filters can be combined, but then one row must match both ids.
    /// </summary>
    public IStkRomaneioNfQuery ByExIdNotaFiscalEntrada(long idNotaFiscal)
    {
        Queryable = Queryable.Where(w => w.ExIdNotaFiscalEntrada == idNotaFiscal);

        return this;
    }

    public IStkRomaneioNfQuery ByExIdNotaFiscalSaida(long idNotaFiscal)
    {
        Queryable = Queryable.Where(w => w.ExIdNotaFiscalSaida == idNotaFiscal);

        return this;
    }

    public IStkRomaneioNfQuery ByIdStkRomaneio(long? idStkRomaneio)
    {
        // A null id leaves the query unfiltered and skips the Include, so StkRomaneio is eagerly
        // loaded only when an id is given.
        if (idStkRomaneio.HasValue)
            Queryable = Queryable.Where(qr => qr.IdStkRomaneio == idStkRomaneio.Value).Include(tb => tb.StkRomaneio);

        return this;
    }

    public IStkRomaneioNfQuery WithAllJoins()
    {
        return this;
    }
}
