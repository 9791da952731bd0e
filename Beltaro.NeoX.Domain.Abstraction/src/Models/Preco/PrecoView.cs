namespace Beltaro.NeoX.Domain.Abstraction.Models.Preco;

/// <summary>
/// Price of a SKU in a store, with its barcodes; the dates are "yyyy-MM-dd" text.
/// </summary>
public class PrecoView
{
    public int Sku { get; set; }
    public int IdLoja { get; set; }
    public string? IdListaPreco { get; set; }
    public string? Ean { get; set; }
    public string[]? CodigoBarras { get; set; }
    public decimal? PrecoSku { get; set; }
    public decimal? PrecoPromocional { get; set; }
    public string? DataInicioPrecoPromo { get; set; }
    public string? DataFimPrecoPromo { get; set; }
    public string? DataAtualizacao { get; set; }
}
