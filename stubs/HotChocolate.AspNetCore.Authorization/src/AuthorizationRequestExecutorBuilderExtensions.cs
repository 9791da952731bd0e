// Stand-in for the HotChocolate.AspNetCore.Authorization package (its ASP.NET Core integration of
// [Authorize] on GraphQL fields), not served at this line. AddAuthorization registers a handler that
// lets a field run only for a signed-in user (the ClaimsPrincipal ASP.NET Core authentication put on
// the request). The fields of this project use [Authorize] with no policy or role, so only that is checked.
using System.Security.Claims;
using HotChocolate;
using HotChocolate.Authorization;
using HotChocolate.Execution.Configuration;
using HotChocolate.Resolvers;

namespace Microsoft.Extensions.DependencyInjection;

public static class AuthorizationRequestExecutorBuilderExtensions
{
    public static IRequestExecutorBuilder AddAuthorization(this IRequestExecutorBuilder builder)
        => builder.AddAuthorizationHandler<SignedInUserAuthorizationHandler>();
}

internal sealed class SignedInUserAuthorizationHandler : IAuthorizationHandler
{
    public ValueTask<AuthorizeResult> AuthorizeAsync(IMiddlewareContext context, AuthorizeDirective directive, CancellationToken cancellationToken = default)
        => new(Authorize(context.GetUser()));

    public ValueTask<AuthorizeResult> AuthorizeAsync(AuthorizationContext context, IReadOnlyList<AuthorizeDirective> directives, CancellationToken cancellationToken = default)
        => new(Authorize(context.Features.Get<UserState>()?.User));

    private static AuthorizeResult Authorize(ClaimsPrincipal? user)
        => user?.Identity?.IsAuthenticated == true ? AuthorizeResult.Allowed : AuthorizeResult.NotAuthenticated;
}
