namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Document series with its fiscal model.
/// </summary>
public class MvdDocumentoSerie
{
    public LcfModeloFiscal IdModeloFiscalNavigation { get; set; }
}
