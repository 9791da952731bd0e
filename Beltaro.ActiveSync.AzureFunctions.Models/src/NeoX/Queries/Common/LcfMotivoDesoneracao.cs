namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// ICMS exemption reason of a tax.
/// </summary>
public class LcfMotivoDesoneracao
{
    public string DescMotivoDesoneracao { get; set; }
}
