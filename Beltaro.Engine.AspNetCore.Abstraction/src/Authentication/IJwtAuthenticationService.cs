/*
 * Validates a token, returning a bool with a string, and builds a TokenInfo with token and expiry
 * for a user name.
 */
using Beltaro.Engine.AspNetCore.Abstraction.Model;
using System;
using System.Threading.Tasks;

namespace Beltaro.Engine.AspNetCore.Abstraction.Authentication
{
    public interface IJwtAuthenticationService
    {
        Task<Tuple<bool, string>> ValidateToken(string token);

        TokenInfo GetTokenInfo(string userName);
    }
}
