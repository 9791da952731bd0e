/*
 * Holds one variant value of a PrdArtigo: a TcsAtributo under a TcsAtributoDefinicao, with an
 * optional Label. The constructor gives each of its five PrdSkuProduto collections an empty set.
 * Those collections are separate inverses, one per slot named 01 to 04 plus Horizontal, so the
 * same value row can be reached from SKU products through different slots.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdArtigoVarianteValor
{
    public PrdArtigoVarianteValor()
    {
        PrdSkuProdutoIdPrdVarianteValor01Navigations = new HashSet<PrdSkuProduto>();
        PrdSkuProdutoIdPrdVarianteValor02Navigations = new HashSet<PrdSkuProduto>();
        PrdSkuProdutoIdPrdVarianteValor03Navigations = new HashSet<PrdSkuProduto>();
        PrdSkuProdutoIdPrdVarianteValor04Navigations = new HashSet<PrdSkuProduto>();
        PrdSkuProdutoIdPrdVarianteValorHorizontalNavigations = new HashSet<PrdSkuProduto>();
    }

    public int IdBeltaro { get; set; }

    public int IdPrdVarianteValor { get; set; }

    public int IdArtigo { get; set; }

    public int IdAtributoDefinicao { get; set; }

    /// <summary>
    /// Both attribute keys are required here, unlike PrdArtigoAtributo where IdAtributo is
    /// nullable, so each value always names a concrete TcsAtributo.
    /// </summary>
    public int IdAtributo { get; set; }

    public string? Label { get; set; }

    public virtual PrdArtigo IdArtigoNavigation { get; set; } = null!;

    public virtual TcsAtributoDefinicao TcsAtributoDefinicao { get; set; } = null!;

    public virtual TcsAtributo TcsAtributo { get; set; } = null!;

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutoIdPrdVarianteValor01Navigations { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutoIdPrdVarianteValor02Navigations { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutoIdPrdVarianteValor03Navigations { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutoIdPrdVarianteValor04Navigations { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutoIdPrdVarianteValorHorizontalNavigations { get; set; }
}
