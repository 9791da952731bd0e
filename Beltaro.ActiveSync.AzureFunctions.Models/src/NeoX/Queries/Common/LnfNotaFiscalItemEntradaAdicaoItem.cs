namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Link from an incoming invoice item to an import declaration addition.
/// </summary>
public class LnfNotaFiscalItemEntradaAdicaoItem
{
    public LnfDiAdicaoItem IdDiAdicaoItemNavigation { get; set; }
}
