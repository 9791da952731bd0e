using System;

namespace Beltaro.Engine.Infrastructure.Abstraction.Exceptions.Context
{
    /// <summary>
    /// Raised when data a context needs to finish a job is missing or inconsistent; the message
    /// names what is missing.
    /// </summary>
    public class ContextException : Exception
    {
        public ContextException(string message)
            : base(message)
        {
        }
    }
}
