namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Import declaration addition item; carries the drawback act number.
/// </summary>
public class LnfDiAdicaoItem
{
    public string NumeroAtoDrawback { get; set; }
}
