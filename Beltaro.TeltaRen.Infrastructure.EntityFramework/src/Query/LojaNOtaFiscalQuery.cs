/*
 * Builds LojaNotaFiscal filters through chained calls. Each method adds one Where clause to the
 * inherited Queryable and returns the same instance, so filters combine with AND. The single-field
 * methods skip a null or empty argument, which lets ByChaveNfe, ByCodigoFilial, ByNfNumero and
 * BySerieNf act as optional criteria. ByPkNf filters on CodigoFilial, NfNumero and SerieNf
 * together.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.Infrastructure;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query
{
    public class LojaNOtaFiscalQuery(TeltaRenContext context) : Query<LojaNotaFiscal>(context), ILojaNotaFiscalQuery
    {
        public ILojaNotaFiscalQuery ByChaveNfe(string chaveNfe)
        {
            if (!string.IsNullOrEmpty(chaveNfe))
            {
                Queryable = Queryable.Where(x => x.ChaveNfe.Equals(chaveNfe));
            }
            return this;
        }

        public ILojaNotaFiscalQuery ByCodigoFilial(string codigoFilial)
        {
            if (!string.IsNullOrEmpty(codigoFilial))
            {
                Queryable = Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial));
            }
            return this;
        }

        public ILojaNotaFiscalQuery ByNfNumero(string nfNumero)
        {
            if (!string.IsNullOrEmpty(nfNumero))
            {
                Queryable = Queryable.Where(x => x.NfNumero.Equals(nfNumero));
            }
            return this;
        }

        public ILojaNotaFiscalQuery ByPkNf(string codigoFilial, string nfNumero, string serieNf)
        {
            // All three values are required. If any one is null or empty, nothing is added, so the
            // query is left whole instead of being partly narrowed.
            if (!string.IsNullOrEmpty(codigoFilial) && !string.IsNullOrEmpty(nfNumero) && !string.IsNullOrEmpty(serieNf))
            {
                Queryable = Queryable.Where(x => x.CodigoFilial.Equals(codigoFilial) &&
                                                 x.NfNumero == nfNumero && x.SerieNf == serieNf);
            }
            return this;
        }

        public ILojaNotaFiscalQuery BySerieNf(string serieNf)
        {
            if (!string.IsNullOrEmpty(serieNf))
            {
                Queryable = Queryable.Where(x => x.SerieNf.Equals(serieNf));
            }
            return this;
        }
    }
}
