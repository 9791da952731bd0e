/*
 * Holds one price row per CodigoTabPreco, Produto and CorProduto, with the same Preco,
 * PrecoLiquido and promotion fields as ProdutosPreco and navigation to both its ProdutoCore and
 * its ProdutosPreco.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class ProdutosPrecoCor
{
    public string CodigoTabPreco { get; set; }
    public string Produto { get; set; }
    public string CorProduto { get; set; }
    public decimal? Preco1 { get; set; }
    public decimal? Preco2 { get; set; }
    public decimal? Preco3 { get; set; }
    public decimal? Preco4 { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public decimal? MarkUpPrevisto { get; set; }
    /// <summary>
    /// Non-nullable, so this starts at 0 and cannot be null.
    /// </summary>
    public decimal PromocaoDesconto { get; set; }
    public DateTime? InicioPromocao { get; set; }
    public DateTime? FimPromocao { get; set; }
    public decimal? PrecoLiquido1 { get; set; }
    public decimal? PrecoLiquido2 { get; set; }
    public decimal? PrecoLiquido3 { get; set; }
    public decimal? PrecoLiquido4 { get; set; }
    public int LxStatusRegistro { get; set; }

    public byte[] LxHash { get; set; }
    public virtual ProdutoCore ProdutoCore { get; set; }
    public virtual ProdutosPreco ProdutosPreco { get; set; }
}
