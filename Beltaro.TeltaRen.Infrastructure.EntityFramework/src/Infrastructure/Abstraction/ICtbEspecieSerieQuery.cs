/*
 * Query over CtbEspecieSerie filtered by numeroModeloFiscal; despite its Get prefix, the method
 * returns the query, not an entity.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICtbEspecieSerieQuery : IQuery<CtbEspecieSerie>
    {
        ICtbEspecieSerieQuery GetByNumeroModeloFiscal(string numeroModeloFiscal);
    }
}
