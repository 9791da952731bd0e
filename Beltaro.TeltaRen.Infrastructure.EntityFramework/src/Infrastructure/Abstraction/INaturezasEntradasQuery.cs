/*
 * Query over NaturezasEntradas that adds no filters to IQuery.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface INaturezasEntradasQuery : IQuery<NaturezasEntradas>
    {
    }
}
