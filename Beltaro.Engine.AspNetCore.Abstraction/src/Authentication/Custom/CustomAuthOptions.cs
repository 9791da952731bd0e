/*
 * Adds no settings of its own beyond AuthenticationSchemeOptions.
 */
using Microsoft.AspNetCore.Authentication;

namespace Beltaro.Engine.AspNetCore.Authentication.Custom
{
    public class CustomAuthOptions : AuthenticationSchemeOptions
    {
    }
}
