using Microsoft.AspNetCore.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Beltaro.Engine.AspNetCore.Middleware.Error
{
    /// <summary>
    /// Answers an AppException thrown further down the pipeline with its status code and message
    /// as JSON. Any other exception goes on up unchanged.
    /// </summary>
    public class LxExceptionMiddleware
    {
        private readonly RequestDelegate next;

        public LxExceptionMiddleware(RequestDelegate next)
        {
            this.next = next;
        }

        public async Task InvokeAsync(HttpContext context)
        {
            try
            {
                await next(context);
            }
            catch (AppException ex)
            {
                context.Response.Clear();
                context.Response.StatusCode = (int)ex.StatusCode;
                context.Response.ContentType = "application/json";
                await context.Response.WriteAsync(JsonSerializer.Serialize(new { statusCode = (int)ex.StatusCode, message = ex.Message }));
            }
        }
    }
}
