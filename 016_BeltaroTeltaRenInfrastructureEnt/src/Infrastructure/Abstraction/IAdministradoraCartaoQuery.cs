using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IAdministradoraCartaoQuery : IQuery<AdministradorasCartao>
    {
        IQueryable<AdministradorasCartao> AsQueryable();
        IAdministradoraCartaoQuery ByAdministradoraCartao(string codAdministradora);
    }
}
