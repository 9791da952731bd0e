/*
 * Adds a CodigoCliente string to the IdBeltaro and IdMelravia inherited from RedeLojasBase.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetClientesVarejoByCodigoQuery : RedeLojasBase
{
    public string CodigoCliente { get; set; }
}
