/*
 * Query over CredenciadoraCartao; ByCodCredenciadora takes a parameter named Cnpj and returns the
 * query to chain.
 */
using Beltaro.Engine.Infrastructure.Abstraction;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Infrastructure.Abstraction
{
    public interface ICredenciadoraCartaoQuery : IQuery<CredenciadoraCartao>
    {
        ICredenciadoraCartaoQuery ByCodCredenciadora(string Cnpj);
    }
}
