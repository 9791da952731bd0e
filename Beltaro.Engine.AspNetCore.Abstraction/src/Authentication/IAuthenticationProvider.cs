/*
 * Checks a token asynchronously; AuthenticationDirector awaits it, then takes its answer from the
 * principal.
 */
using System.Threading.Tasks;

namespace Beltaro.Engine.AspNetCore.Abstraction.Authentication
{
    public interface IAuthenticationProvider
    {
        Task<bool> Authenticate(string token);
    }
}
