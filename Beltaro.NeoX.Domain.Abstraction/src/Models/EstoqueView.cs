/*
 * Groups the stock picture of one SKU: its identity, inactive flag, variant values, article,
 * supplier, and a list of balances, each tied to a deposit.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class EstoqueView
{
    /// <summary>
    /// Every navigation and list starts non-null and empty, so callers can add to Variantes or
    /// Estoque without a null check.
    /// </summary>
    public EstoqueView()
    {
        this.Variantes = new();
        this.Artigo = new();
        this.Fornecedor = new();
        this.Estoque = new();
    }
    
    public string? CodSku { get; set; }

    public string? DescSku { get; set; }

    public bool?  Inativo { get; set; }

    public List<EstoqueVarianteValorView> Variantes { get; set; }

    public PrdArtigoEstoqueView Artigo { get; set; }

    public TbcFornecedorView Fornecedor { get; set; }

    public List<StkSaldoSkuView> Estoque { get; set; }
}
