namespace Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

/// <summary>
/// One CEST entry with a numeric id, optional code text and a required description.
/// </summary>
public class LcfCodEspecificadorStView
{
    public int IdCest { get; set; }

    public string? CodCest { get; set; }

    public string DescCest { get; set; }
}
