namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Fiscal item of an invoice line. IndicaItemEstoque is read as a number, 0 meaning no stock
/// movement.
/// </summary>
public class PrdItemFiscal
{
    public string CodItemFiscal { get; set; }
    public string DescItemFiscal { get; set; }
    public string CodigoBarraGtin { get; set; }
    public int? IndicaItemEstoque { get; set; }
}
