using System;
using System.Net;

namespace Beltaro.Engine.AspNetCore.Middleware.Error
{
    /// <summary>
    /// A business error whose message is meant for the caller. The exception middleware answers it
    /// with StatusCode and the message; without a status it is a Bad Request. Campos names the
    /// request fields the error is about, when the thrower gives them.
    /// </summary>
    public class AppException : Exception
    {
        public HttpStatusCode StatusCode { get; }

        public string[] Campos { get; } = [];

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
            Campos = campos;
        }
    }
}
