namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

/// <summary>
/// The class is named GetFilialQuery although its file name says GetAll. Search for it by class
/// name.
/// </summary>
public class GetFilialQuery
{
    public string Filial { get; set; }
}
