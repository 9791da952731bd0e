/*
 * Filters RepositorioNfeXml by ChaveNfe or NaturezaOperacaoCodigo. Each method narrows the shared
 * Queryable and returns this, so calls can be chained into one combined query.
 */
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Engine.Infrastructure;
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;
using Beltaro.TeltaRen.Infrastructure.Abstraction;
using System;

namespace Beltaro.TeltaRen.Infrastructure.EntityFramework.Query;

public class RepositorioNfeXmlQuery : Query<RepositorioNfeXml>, IRepositorioNfeXmlQuery
{
    public RepositorioNfeXmlQuery(TeltaRenContext context) : base(context)
    {
    }

    public IRepositorioNfeXmlQuery ByChaveNfe(string chaveNfe)
    {
        if (!string.IsNullOrEmpty(chaveNfe))
        {
            Queryable = Queryable.Where(x => x.ChaveNfe.Equals(chaveNfe));
        }
        return this;
    }

    public IRepositorioNfeXmlQuery ByCodigoFiscalOperacao(int natureOperacaoCodigo)
    {
        // Zero or negative codes add no filter, so passing 0 leaves rows of every code in the
        // result.
        if (natureOperacaoCodigo > 0)
        {
            Queryable = Queryable.Where(x => x.NaturezaOperacaoCodigo.Equals(natureOperacaoCodigo));
        }
        return this;
    }
}
