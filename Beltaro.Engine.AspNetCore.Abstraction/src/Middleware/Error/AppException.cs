using System;
using System.Net;

namespace Beltaro.Engine.AspNetCore.Middleware.Error
{
    /// <summary>
    /// A business error whose message is meant for the caller. The exception middleware answers it
    /// with StatusCode and the message; without a status it is a Bad Request. The request fields
    /// a thrower names after the message are not reported.
    /// </summary>
    public class AppException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        public AppException(string message)
            : this(message, HttpStatusCode.BadRequest)
        {
        }

        public AppException(string message, HttpStatusCode statusCode)
            : base(message)
        {
            StatusCode = statusCode;
        }

        public AppException(string message, params string[] campos)
            : this(message, HttpStatusCode.BadRequest)
        {
        }
    }
}
