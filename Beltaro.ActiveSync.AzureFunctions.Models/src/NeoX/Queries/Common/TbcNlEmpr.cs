namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Company invoice settings; Modnf is the fiscal model number of the invoices.
/// </summary>
public class TbcNlEmpr
{
    public int Modnf { get; set; }
}
