using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IIntermediadorLoja : IQuery<LojaIntermediadoresTransacao>
    {
        IQueryable<LojaIntermediadoresTransacao> AsQueryable();
        IIntermediadorLoja ByIntermediadorCnpj(string Cnpj);
        IIntermediadorLoja ByIntermediadorCnpjFilial(string Cnpj, string CodFilial);
    }
}
