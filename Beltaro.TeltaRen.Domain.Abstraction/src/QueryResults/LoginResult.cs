/*
 * Login response that adds nothing to the inherited TokenInfo members.
 */
using Beltaro.Engine.AspNetCore.Abstraction.Model;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{

    public class LoginResult : TokenInfo
    {
    }
}
