/*
 * Narrows LnfNotaFiscalXml queries to the XML rows linked to one invoice, picking the entry or
 * exit invoice column by a type flag, and returns itself so further filters can be chained.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;


namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LnfNotaFiscalXmlQuery : Query<LnfNotaFiscalXml>, ILnfNotaFiscalXmlQuery
    {
        public LnfNotaFiscalXmlQuery(NeoXContext context)
            : base(context)
        {
        }

        public ILnfNotaFiscalXmlQuery ByIdNotaFiscalEntradaSaida(long idNotaFiscal,string TipoNotaFiscal)
        {
            // Only the exact string "E" selects the entry column; any other value, including null
            // or lowercase "e", falls through to the exit column.
            if(TipoNotaFiscal == "E")
            {
                Queryable = Queryable.Where(qr => qr.IdNotaFiscalEntrada == idNotaFiscal);
            }
            else
            {
                Queryable = Queryable.Where(qr => qr.IdNotaFiscalSaida == idNotaFiscal);
            }

            return this;
        }
    }
}
