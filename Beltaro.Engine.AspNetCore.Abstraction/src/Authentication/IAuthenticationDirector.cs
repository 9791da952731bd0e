/*
 * Contract for running authentication on a token and returning a success flag.
 */
using System.Threading.Tasks;

namespace Beltaro.Engine.AspNetCore.Abstraction.Authentication
{
    public interface IAuthenticationDirector
    {
        Task<bool> ExecuteProvider(string token);
    }
}
