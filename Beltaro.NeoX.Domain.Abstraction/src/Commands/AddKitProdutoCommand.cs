namespace Beltaro.NeoX.Domain.Abstraction.Commands;

/// <summary>
/// Kit definition: the kit article plus the SKUs and quantities that make it up.
/// </summary>
public class AddKitProdutoCommand
{
    /// <summary>
    /// Identificador de Migração do kit.
    /// <remarks>
    /// Campo obrigatório!
    /// </remarks>
    /// </summary>
    /// <example>1</example>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Código do Artigo do kit.
    /// <remarks>
    /// Campo obrigatório!
    /// </remarks>
    /// </summary>
    /// <example>BELTARO-01</example>
    public string CodArtigo { get; set; } = default!;

    /// <summary>
    /// Itens do kit e suas respectivas quantidades.
    /// <remarks>
    /// Para cadastrar os itens do kit basta inserir o código do SKU e a quantidade que deverá compor o kit.
    /// </remarks>
    /// </summary>
    /// <example>"item":[{"codSKU": "SKU-1","qtde": 1}]</example>
    public List<ProdutoKit> Item { get; set; } = default!;
}

/// <summary>
/// One component of a kit.
/// </summary>
public class ProdutoKit
{
    /// <summary>
    /// Código SKU do Item do Kit
    /// </summary>
    /// <example>Sku-01</example>
    public string CodSku { get; set; } = default!;

    /// <summary>
    /// Quantidade do Item do Kit
    /// </summary>
    /// <example>1</example>
    public decimal Qtde { get; set; }
}
