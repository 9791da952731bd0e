using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface INaturezasSaidasQuery : IQuery<NaturezasSaidas>
    {
        IQueryable<NaturezasSaidas> AsQueryable();
        INaturezasSaidasQuery ByPrimaryKey(string NaturezaSaida);
    }
}
