/*
 * Empty subclass of RedeLojasBase that carries only the inherited IdBeltaro and IdMelravia.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetClientesVarejoChangeTrackQuery : RedeLojasBase
{
}
