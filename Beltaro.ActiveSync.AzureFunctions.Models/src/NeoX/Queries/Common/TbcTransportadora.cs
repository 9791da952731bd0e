namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Carrier on an invoice; TbcPfj may be null, so partner data can be missing.
/// </summary>
public class TbcTransportadora
{
    public byte LxViaTransporte { get; set; }
    public TbcPfj TbcPfj { get; set; }
}
