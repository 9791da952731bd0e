namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Situation code (CST/CSOSN) allowed for a tax.
/// </summary>
public class LcfImpostoCst
{
    public short IdImpostoCst { get; set; }
}
