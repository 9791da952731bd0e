/*
 * Filters StkRomaneioNfRelacionadum rows by issuer CNPJ, fiscal model, invoice number, series and
 * access key. Each method wraps the inherited Queryable in one more Where and returns the same
 * object, so chained calls combine with AND: ByNumeroNf(123).BySerieNf("1") keeps only rows that
 * match both values.
 */
using Beltaro.NeoX.Entity;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Beltaro.Engine.Infrastructure;

namespace Beltaro.NeoX.Infrastructure.EntityFramework.Queries;

public class StkRomaneioNfRelacionadaQuery(NeoXContext context) : Query<StkRomaneioNfRelacionadum>(context), IStkRomaneioNfRelacionadaQuery
{
    public IStkRomaneioNfRelacionadaQuery ByCnpjEmitenteNf(string cnpj)
    {
        Queryable = Queryable.Where(w => w.CnpjEmitenteNf == cnpj);
        
        return this;
    }

    public IStkRomaneioNfRelacionadaQuery ByIdModeloFiscal(int idModeloFiscal)
    {
        Queryable = Queryable.Where(w => w.IdModeloFiscal == idModeloFiscal);
        
        return this;
    }

    public IStkRomaneioNfRelacionadaQuery ByNumeroNf(long numeroNf)
    {
        Queryable = Queryable.Where(w => w.NumeroNf == numeroNf);
        
        return this;
    }

    /// <summary>
    /// The series is compared as an exact string, so "1" and "001" are different values.
    /// </summary>
    public IStkRomaneioNfRelacionadaQuery BySerieNf(string serieNf)
    {
        Queryable = Queryable.Where(w => w.SerieNf == serieNf);
        
        return this;
    }

    public IStkRomaneioNfRelacionadaQuery ByChaveAcessoNf(string chaveAcessoNf)
    {
        Queryable = Queryable.Where(w => w.ChaveAcessoNf == chaveAcessoNf);
        
        return this;
    }
}
