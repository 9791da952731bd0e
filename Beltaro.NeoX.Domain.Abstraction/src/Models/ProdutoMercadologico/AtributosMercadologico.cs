namespace Beltaro.NeoX.Domain.Abstraction.Models.ProdutoMercadologico;

/// <summary>
/// The eight merchandising attributes of a product (group, subgroup, category, subcategory, line,
/// type, collection and brand line): for each, the attribute id, its definition name, its
/// description and the id of its definition. An id of 0 means the attribute was not resolved.
/// </summary>
public class AtributosMercadologico
{
    public int IdGrupo { get; set; }
    public string DefinicaoGrupo { get; set; } = default!;
    public string DescGrupo { get; set; } = default!;
    public int IdAtributoDefinicaoGrupo { get; set; }

    public int IdSubGrupo { get; set; }
    public string DefinicaoSubGrupo { get; set; } = default!;
    public string DescSubGrupo { get; set; } = default!;
    public int IdAtributoDefinicaoSubGrupo { get; set; }

    public int IdCategoria { get; set; }
    public string DefinicaoCategoria { get; set; } = default!;
    public string DescCategoria { get; set; } = default!;
    public int IdAtributoDefinicaoCategoria { get; set; }

    public int IdSubcategoria { get; set; }
    public string DefinicaoSubcategoria { get; set; } = default!;
    public string DescSubcategoria { get; set; } = default!;
    public int IdAtributoDefinicaoSubcategoria { get; set; }

    public int IdLinha { get; set; }
    public string DefinicaoLinha { get; set; } = default!;
    public string DescLinha { get; set; } = default!;
    public int IdAtributoDefinicaoLinha { get; set; }

    public int IdTipo { get; set; }
    public string DefinicaoTipo { get; set; } = default!;
    public string DescTipo { get; set; } = default!;
    public int IdAtributoDefinicaoTipo { get; set; }

    public int IdColecao { get; set; }
    public string DefinicaoColecao { get; set; } = default!;
    public string DescColecao { get; set; } = default!;
    public int IdAtributoDefinicaoColecao { get; set; }

    public int IdGriffe { get; set; }
    public string DefinicaoGriffe { get; set; } = default!;
    public string DescGriffe { get; set; } = default!;
    public int IdAtributoDefinicaoGriffe { get; set; }
}
