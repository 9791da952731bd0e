/*
 * Query over AdministradorasCartao; its filter by codAdministradora returns the query type so
 * calls chain.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface IAdministradoraCartaoQuery : IQuery<AdministradorasCartao>
    {
        IAdministradoraCartaoQuery ByAdministradoraCartao(string codAdministradora);
    }
}
