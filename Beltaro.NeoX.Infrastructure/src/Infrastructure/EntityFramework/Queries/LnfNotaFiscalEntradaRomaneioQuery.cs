/*
 * Builds filtered queries over entry-invoice romaneio links: each call narrows the Queryable
 * inherited from Query and returns the same instance, so further filters can be chained before the
 * query runs.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class LnfNotaFiscalEntradaRomaneioQuery : Query<LnfNotaFiscalEntradaRomaneio>, ILnfNotaFiscalEntradaRomaneioQuery
{
    public LnfNotaFiscalEntradaRomaneioQuery(NeoXContext context) : base(context) { }

    public ILnfNotaFiscalEntradaRomaneioQuery ByIdNotaFiscalEntrada(long idNotaFiscalEntrada)
    {
        // Each call adds another Where that is combined with AND, so calling this twice with
        // different ids leaves no rows.
        Queryable = Queryable.Where(w => w.IdNotaFiscalEntrada == idNotaFiscalEntrada);
        return this;
    }
}
