/*
 * Adds a CodKitProduto string to the IdBeltaro and IdMelravia inherited from RedeLojasBase.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class KitProdutoQuery : RedeLojasBase
{
    public string CodKitProduto { get; set; }
}
