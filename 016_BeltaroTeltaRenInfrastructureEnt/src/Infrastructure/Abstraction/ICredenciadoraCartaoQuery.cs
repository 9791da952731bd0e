using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICredenciadoraCartaoQuery : IQuery<CredenciadoraCartao>
    {
        IQueryable<CredenciadoraCartao> AsQueryable();
        ICredenciadoraCartaoQuery ByCodCredenciadora(string Cnpj);
    }
}
