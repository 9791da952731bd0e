using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Abstraction.Models.Produto;

/// <summary>
/// What the product import resolves before it writes the article: class, variant, grade, banners,
/// merchandising category and the tenant's attribute definitions.
/// </summary>
public class ProdutoBaseInfo
{
    public int IdClasseVariante { get; set; }
    public short IdClasse { get; set; }
    public int IdPrdClasseVarianteNivel { get; set; }
    public int IdBandeiraRedePadrao { get; set; }
    public int IdGrade { get; set; }
    public PrdGrade PrdGrade { get; set; } = default!;
    public Dictionary<string, int> Bandeiras { get; set; } = default!;
    public PrdMercadologico PrdMercadologico { get; set; } = default!;
    public List<AtributoDefinicao> AtributosDefinicao { get; set; } = default!;
}
