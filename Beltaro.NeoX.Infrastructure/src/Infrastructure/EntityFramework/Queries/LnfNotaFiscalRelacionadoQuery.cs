/*
 * Finds related-invoice records by chaining equality filters on series, number, issuer CNPJ, model
 * and access key, each of which narrows the shared Queryable and returns this instance.
 * NotaFiscalRelacionada combines them in a fixed order: it first looks up by series, number,
 * issuer and model, then falls back to access key and model. It accepts the record found only if
 * its ExIdAtendimento agrees with the caller's.
 */
using System.Linq;
using Beltaro.Engine.Infrastructure;
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class LnfNotaFiscalRelacionadoQuery : Query<LnfNotaFiscalRelacionado>, ILnfNotaFiscalRelacionadoQuery
{
    public LnfNotaFiscalRelacionadoQuery(NeoXContext context) : base(context) { }

    public ILnfNotaFiscalRelacionadoQuery ByChaveAcessoNf(string chaveAcesso)
    {
        Queryable = Queryable.Where(w => w.ChaveAcessoNf == chaveAcesso);

        return this;
    }

    public ILnfNotaFiscalRelacionadoQuery ByCnpjEmitenteNf(string cnpj)
    {
        Queryable = Queryable.Where(w => w.CnpjEmitenteNf == cnpj);

        return this;
    }

    public ILnfNotaFiscalRelacionadoQuery ByIdModeloFiscal(int idModeloFiscal)
    {
        Queryable = Queryable.Where(w => w.IdModeloFiscal == idModeloFiscal);

        return this;
    }

    public ILnfNotaFiscalRelacionadoQuery ByNumeroNf(string numeroNf)
    {
        Queryable = Queryable.Where(w => w.NumeroNf == numeroNf);

        return this;
    }

    public ILnfNotaFiscalRelacionadoQuery BySerieNf(string serieNf)
    {
        Queryable = Queryable.Where(w => w.SerieNf == serieNf);

        return this;
    }

    /// <summary>
    /// Returns null when neither lookup finds a record or when the record belongs to a different
    /// ExIdAtendimento, so a miss and a mismatch look the same to the caller.
    /// </summary>
    public LnfNotaFiscalRelacionado NotaFiscalRelacionada(string serieNf, string nfNumero, string cnpjEmitente, int idModeloFiscal, string chaveNf, long? exIdAtendimento)
    {
        // No ordering is applied, so if several rows share these four values, FirstOrDefault
        // returns any one of them.
        var notaFiscalRelacionada = BySerieNf(serieNf)
            .ByNumeroNf(nfNumero)
            .ByCnpjEmitenteNf(cnpjEmitente)
            .ByIdModeloFiscal(idModeloFiscal)
            .AsQueryable()
            .FirstOrDefault();

        // The access key lookup runs only when the series, number, issuer and model lookup found
        // nothing and a key was given. AsQueryable reset the Queryable, so it filters by key and
        // model only.
        if (notaFiscalRelacionada == null && !string.IsNullOrEmpty(chaveNf))
        {
            notaFiscalRelacionada = ByChaveAcessoNf(chaveNf)
                .ByIdModeloFiscal(idModeloFiscal)
                .AsQueryable()
                .FirstOrDefault();
        }

        if (notaFiscalRelacionada != null)
        {
            // The nullable comparison keeps the record for null against null and 5 against 5; 5
            // against null or 5 against 7 returns null.
            if ((exIdAtendimento == null && notaFiscalRelacionada.ExIdAtendimento == null) || exIdAtendimento == notaFiscalRelacionada.ExIdAtendimento)
                return notaFiscalRelacionada;
            else
                return null;
        }
        else
            return null;
    }
}
