namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

/// <summary>
/// Asks for one branch by its description (Filial); GetFilialQueryHandler returns its data.
/// </summary>
public class GetFilialQuery
{
    public string Filial { get; set; }
}
