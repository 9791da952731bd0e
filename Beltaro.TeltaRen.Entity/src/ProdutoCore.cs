/*
 * Holds one record tying a CorProduto value to a product, as plain properties with no logic, with
 * a link up to its Produto and down to ProdutosBarra and ProdutosPrecoCor rows. The string Produto
 * and the ProdutoNavigation object are separate members, so setting one does not change the other.
 * Both child collections start empty.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class ProdutoCore
{
    public string Produto { get; set; }
    public string CorProduto { get; set; }
    public int? Similar { get; set; }
    public string DescCorProduto { get; set; }
    /// <summary>
    /// SortimentoCor is a decimal? here but a bool on Produto, so a value cannot be copied between
    /// the two classes without a conversion.
    /// </summary>
    public decimal? SortimentoCor { get; set; }
    public bool CorSortida { get; set; }
    public string StatusVendaAtual { get; set; }
    public DateTime? InicioVendas { get; set; }
    public DateTime? FimVendas { get; set; }
    public string CorFabricante { get; set; }
    public string TipoLavagemTinturaria { get; set; }
    public bool TinturariaLavagem { get; set; }
    public string Cor { get; set; }
    public string Material { get; set; }
    public string CorMaterial { get; set; }
    public string Etiqueta { get; set; }
    public decimal? CustoReposicao1 { get; set; }
    public decimal? CustoReposicao2 { get; set; }
    public decimal? CustoReposicao3 { get; set; }
    public decimal? CustoReposicao4 { get; set; }
    public string VarianteTamanho { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public decimal? PrecoReposicao1 { get; set; }
    public decimal? PrecoReposicao2 { get; set; }
    public decimal? PrecoReposicao3 { get; set; }
    public decimal? PrecoReposicao4 { get; set; }
    public decimal? PrecoAVistaReposicao1 { get; set; }
    public decimal? PrecoAVistaReposicao2 { get; set; }
    public decimal? PrecoAVistaReposicao3 { get; set; }
    public decimal? PrecoAVistaReposicao4 { get; set; }
    public string ClassifFiscal { get; set; }
    public string Composicao { get; set; }
    public string TributOrigem { get; set; }
    public int LxStatusRegistro { get; set; }
    public byte[] LxHash { get; set; }
    /// <summary>
    /// Named ProdutoNavigation because the string property above already takes the name Produto.
    /// </summary>
    public virtual Produto ProdutoNavigation { get; set; }
    public virtual ICollection<ProdutosBarra> ProdutosBarras { get; set; } = new HashSet<ProdutosBarra>();
    public virtual ICollection<ProdutosPrecoCor> ProdutosPrecoCors { get; set; } = new HashSet<ProdutosPrecoCor>();
}
