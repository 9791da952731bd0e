namespace Beltaro.NeoX.Domain.Abstraction.Exceptions;

/// <summary>
/// HTTP status of a NeoX domain failure; each member holds the status number.
/// </summary>
public enum EnumHttpStatusCode
{
    InternalServerError = 500
}
