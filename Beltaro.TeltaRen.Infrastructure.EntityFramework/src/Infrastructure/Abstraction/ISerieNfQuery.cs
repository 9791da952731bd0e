/*
 * Query over SerieNf with one chainable filter, BySerieNfWithEspecieSerie, taking a serieNf
 * string.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ISerieNfQuery : IQuery<SerieNf>
    {
        ISerieNfQuery BySerieNfWithEspecieSerie(string serieNf);
    }
}
