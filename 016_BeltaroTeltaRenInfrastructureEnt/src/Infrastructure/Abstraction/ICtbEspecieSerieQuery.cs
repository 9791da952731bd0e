using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICtbEspecieSerieQuery : IQuery<CtbEspecieSerie>
    {
        IQueryable<CtbEspecieSerie> AsQueryable();
        ICtbEspecieSerieQuery GetByNumeroModeloFiscal(string numeroModeloFiscal);
    }
}
