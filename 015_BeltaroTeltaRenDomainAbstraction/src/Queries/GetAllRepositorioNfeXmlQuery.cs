namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

/// <summary>
/// Single key filter. It is null when omitted.
/// </summary>
public class GetAllRepositorioNfeXmlQuery
{
    public string ChaveNfe { get; set; }
}
