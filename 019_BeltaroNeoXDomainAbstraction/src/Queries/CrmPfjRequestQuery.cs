namespace Beltaro.NeoX.Domain.Abstraction.Queries;

/// <summary>
/// Looks up one customer record by id.
/// </summary>
public class CrmPfjRequestQuery
{
    public long IdCrmPfj { get; set; }
}
