using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ILojaVendumQuery : IQuery<LojaVendum>
    {
        IQueryable<LojaVendum> AsQueryable();
        ILojaVendumQuery ByIdAtendimento(long idAtendimento);
    }
}
