namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

/// <summary>
/// Person (PF) or company (PJ) flag of a customer.
/// </summary>
public enum FlgPfPj
{
    PF = 1,
    PJ = 2
}
