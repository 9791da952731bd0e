using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICtbLxImpostoTipoQuery : IQuery<CtbLxImpostoTipo>
    {
        ICtbLxImpostoTipoQuery ByIdImposto(byte idImposto);
        ICtbLxImpostoTipoQuery ByNomeTecnicoList(List<string> nomeTecnico);
    }
}
