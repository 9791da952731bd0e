using Beltaro.Engine.AspNetCore.Abstraction.Authentication;
using Beltaro.Engine.Security;
using Microsoft.AspNetCore.Authentication;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using System;

namespace Beltaro.Engine.AspNetCore.Authentication.Custom
{
    public static class CustomAuthExtensions
    {
        public const string SchemeName = "custom auth";

        /// <summary>
        /// Adds the "custom auth" scheme with the director and the per-request principal it works
        /// with. The IAuthenticationProvider that checks the token is the application's to
        /// register.
        /// </summary>
        public static AuthenticationBuilder AddCustomAuth(this AuthenticationBuilder builder, Action<CustomAuthOptions> configureOptions)
        {
            builder.Services.TryAddScoped<IBeltaroPrincipal, BeltaroPrincipal>();
            builder.Services.TryAddScoped<IAuthenticationDirector, AuthenticationDirector>();
            return builder.AddScheme<CustomAuthOptions, CustomAuthHandler>(SchemeName, configureOptions);
        }
    }
}
