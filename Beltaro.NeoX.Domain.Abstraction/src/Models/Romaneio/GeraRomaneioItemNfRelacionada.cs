namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Invoice a posted line relates to: either a packing-list item already in stock or a referenced
/// invoice by number, series, issuer, model and access key.
/// </summary>
public class GeraRomaneioItemNfRelacionada
{
    public int IdGeraRomaneioItem { get; set; }
    public long? IdStkRomaneioItemRelacionado { get; set; }
    public string? ChaveAcessoNf { get; set; }
    public string? CnpjEmitenteNf { get; set; }
    public DateTime? DataEmissaoNf { get; set; }
    public long? NumeroNf { get; set; }
    public string? SerieNf { get; set; }
    public int? IdModeloFiscal { get; set; }
}
