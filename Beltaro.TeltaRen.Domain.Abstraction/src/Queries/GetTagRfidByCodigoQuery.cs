/*
 * Adds a CodEpc string to the IdBeltaro and IdMelravia inherited from RedeLojasBase.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetTagRfidByCodigoQuery : RedeLojasBase
{
    public string CodEpc { get; set; }
}
