/*
 * Narrows an Entity Framework query of StkRomaneioNf rows by romaneio id and eager-loads the
 * related StkRomaneio; the methods return this instance so filters can be chained.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class NotaFiscalRomaneioQuery : Query<StkRomaneioNf>, INotaFiscalRomaneioQuery
{
    public NotaFiscalRomaneioQuery(NeoXContext context) : base(context)
    {

    }

    public INotaFiscalRomaneioQuery ByIdStkRomaneio(long? idStkRomaneio)
    {
        // A null id leaves Queryable unchanged, so this filter is optional.
        if (idStkRomaneio is not null)
            Queryable = Queryable.Where(qr => qr.IdStkRomaneio == idStkRomaneio.Value).Include(tb => tb.StkRomaneio);

        return this;
    }

    public INotaFiscalRomaneioQuery WithAllJoins()
    {
        return this;
    }
}
