namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Link from an invoice item to a referenced invoice.
/// </summary>
public class LnfNotaFiscalItemRelacionado
{
    public LnfNotaFiscalRelacionado IdNotaFiscalRelacionadaNavigation { get; set; }
}
