namespace Beltaro.NeoX.Domain.Abstraction.Models.Produto;

/// <summary>
/// Attribute definition of a tenant (size, colour, brand…) as the product import reads it.
/// </summary>
public class AtributoDefinicao
{
    public int IdBeltaro { get; set; }
    public int IdAtributoDefinicao { get; set; }
    public int? IdAtributoDefinicaoSuperior { get; set; }
    public string DescAtributoDefinicao { get; set; } = default!;
}
