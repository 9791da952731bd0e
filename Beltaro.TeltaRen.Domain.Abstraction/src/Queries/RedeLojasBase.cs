/*
 * Base shared by many queries, with two plain int ids that default to 0.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class RedeLojasBase
{
    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }
}
