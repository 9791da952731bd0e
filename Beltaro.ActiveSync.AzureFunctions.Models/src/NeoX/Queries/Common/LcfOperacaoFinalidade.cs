namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Operation purpose of an invoice item.
/// </summary>
public class LcfOperacaoFinalidade
{
    public string DescOperacaoFinalidade { get; set; }
}
