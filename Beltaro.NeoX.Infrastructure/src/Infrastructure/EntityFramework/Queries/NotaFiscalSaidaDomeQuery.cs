/*
 * Exposes LnfNotaFiscalSaida rows through the Query base over a NeoXContext, adding no filters of
 * its own.
 */
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class NotaFiscalSaidaDomeQuery : Query<LnfNotaFiscalSaida>, INotaFiscalSaidaDomeQuery
{
    public NotaFiscalSaidaDomeQuery(NeoXContext context) : base(context)
    {

    }
}
