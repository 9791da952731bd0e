/*
 * Adds a CodProduto string to the IdBeltaro and IdMelravia inherited from RedeLojasBase.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetProdutoByCodigoQuery : RedeLojasBase
{
    public string CodProduto { get; set; }
}
