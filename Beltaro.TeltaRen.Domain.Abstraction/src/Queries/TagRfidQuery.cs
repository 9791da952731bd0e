/*
 * Adds a CodigoTagRfid string to the IdBeltaro and IdMelravia inherited from RedeLojasBase.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class TagRfidQuery : RedeLojasBase
{
    public string CodigoTagRfid { get; set; }
}
