namespace Beltaro.NeoX.Domain.Abstraction.Exceptions;

/// <summary>
/// Business failure of a NeoX domain operation, carrying the HTTP status the caller should get.
/// </summary>
public class NeoXDomainException : Exception
{
    public NeoXDomainException(string message, EnumHttpStatusCode statusCode)
        : base(message)
    {
        StatusCode = statusCode;
    }

    public EnumHttpStatusCode StatusCode { get; }
}
