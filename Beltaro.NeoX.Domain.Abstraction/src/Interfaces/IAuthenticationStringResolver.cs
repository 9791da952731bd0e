/*
 * Contract with a single parameterless Resolve that returns the authentication string.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Interfaces
{
    public interface IAuthenticationStringResolver
    {
        string Resolve();
    }
}
