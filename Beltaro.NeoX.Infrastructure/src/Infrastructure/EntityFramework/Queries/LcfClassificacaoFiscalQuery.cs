/*
 * Builds LcfClassificacaoFiscal lookups by NCM code and by CodExTipi, with each call adding a
 * Where to the inherited Queryable.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries
{
    public class LcfClassificacaoFiscalQuery : Query<LcfClassificacaoFiscal>, ILcfClassificacaoFiscalQuery
    {
        public LcfClassificacaoFiscalQuery(NeoXContext context) : base(context)
        {
        }

        public ILcfClassificacaoFiscalQuery ByNcm(string ncm)
        {
            Queryable = Queryable.Where(w => w.CodClassifFiscal == ncm);
            return this;
        }

        public ILcfClassificacaoFiscalQuery ByTipi(string tipi)
        {
            // A null or empty tipi still filters: it selects rows with no CodExTipi and treats
            // null and empty string alike. For example, ByTipi("01") keeps rows holding "01",
            // while ByTipi(null) and ByTipi("") both keep rows whose CodExTipi is null or "".
            if (!string.IsNullOrEmpty(tipi))
            {
                Queryable = Queryable.Where(w => w.CodExTipi == tipi);
            }
            else
            {
                Queryable = Queryable.Where(w => w.CodExTipi == null || w.CodExTipi == "");
            }
            return this;
        }
    }
}
