namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Fiscal model of a document, e.g. "55".
/// </summary>
public class LcfModeloFiscal
{
    public string CodModeloFiscal { get; set; }
}
