using Microsoft.AspNetCore.Builder;

namespace Beltaro.Engine.AspNetCore.Middleware.Error
{
    public static class ExceptionMiddlewareExtensions
    {
        /// <summary>
        /// Wraps every middleware added after this call.
        /// </summary>
        public static IApplicationBuilder AddLxExceptionMiddleware(this IApplicationBuilder app)
            => app.UseMiddleware<LxExceptionMiddleware>();
    }
}
