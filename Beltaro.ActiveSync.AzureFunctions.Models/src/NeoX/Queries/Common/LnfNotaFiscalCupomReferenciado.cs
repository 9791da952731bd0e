namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Fiscal receipt referenced by an invoice.
/// </summary>
public class LnfNotaFiscalCupomReferenciado
{
    public string NumeroCoo { get; set; }
    public DateTime? DataEmissaoCupom { get; set; }
}
