namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Invoice referenced by an invoice item.
/// </summary>
public class LnfNotaFiscalRelacionado
{
    public string SerieNf { get; set; }
    public string NumeroNf { get; set; }
    public DateTime? DataEmissaoNf { get; set; }
    public string ChaveAcessoNf { get; set; }
}
