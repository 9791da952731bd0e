namespace Beltaro.NeoX.Domain.Abstraction.Models.Estoque;

/// <summary>
/// One blocked-balance row per store and SKU, with optional descriptions and barcode.
/// SaldoBloqueado is a decimal, so fractional quantities are kept.
/// </summary>
public class StkSaldoSkuBloqueadoView
{
    public string CodLoja { get; set; }

    public string? DescLoja { get; set; }

    public string CodArtigo { get; set; }

    public string? DescArtigo { get; set; }

    public string CodSku { get; set; }

    public string? DescSku { get; set; }

    public string? CodigoBarra { get; set; }

    public decimal SaldoBloqueado { get; set; }
}
