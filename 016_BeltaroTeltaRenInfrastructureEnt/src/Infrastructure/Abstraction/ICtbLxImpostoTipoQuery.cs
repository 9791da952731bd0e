using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICtbLxImpostoTipoQuery : IQuery<CtbLxImpostoTipo>
    {
        IQueryable<CtbLxImpostoTipo> AsQueryable();
        ICtbLxImpostoTipoQuery ByIdImposto(byte idImposto);
        ICtbLxImpostoTipoQuery ByNomeTecnicoList(List<string> nomeTecnico);
    }
}
