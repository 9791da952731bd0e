/*
 * Empty subclass of RedeLojasBase, so it carries only the inherited IdBeltaro and IdMelravia.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllProdutoAtributosQuery : RedeLojasBase
{
}
