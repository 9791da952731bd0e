/*
 * Holds one product's prices in one CodigoTabPreco table as four numbered price and net-price
 * slots plus promotion fields, with navigation to its Produto and a ProdutosPrecoCor collection
 * created empty.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class ProdutosPreco
{
    public string CodigoTabPreco { get; set; }
    public string Produto { get; set; }
    public decimal? Preco1 { get; set; }
    public decimal? Preco2 { get; set; }
    public decimal? Preco3 { get; set; }
    public decimal? Preco4 { get; set; }
    public decimal? LimiteDesconto { get; set; }
    /// <summary>
    /// PromocaoDesconto is nullable here but non-nullable in ProdutosPrecoCor, where an unset value
    /// reads 0, so a null here has no direct counterpart there.
    /// </summary>
    public decimal? PromocaoDesconto { get; set; }
    public DateTime? UltAtualizacao { get; set; }
    public DateTime? InicioPromocao { get; set; }
    public DateTime? FimPromocao { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public decimal? MarkUpPrevisto { get; set; }
    public decimal? PromocaoAtacado { get; set; }
    public decimal? PrecoLiquido1 { get; set; }
    public decimal? PrecoLiquido2 { get; set; }
    public decimal? PrecoLiquido3 { get; set; }
    public decimal? PrecoLiquido4 { get; set; }
    public int LxStatusRegistro { get; set; }
    public byte[] LxHash { get; set; }
    public virtual Produto ProdutoNavigation { get; set; }
    public virtual ICollection<ProdutosPrecoCor> ProdutosPrecoCors { get; set; } = new HashSet<ProdutosPrecoCor>();
}
