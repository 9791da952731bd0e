/*
 * Derives from BaseQuery, not RedeLojasBase. It therefore declares IdBeltaro and IdMelravia
 * itself, beside the MinVersao and MaxVersao longs.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetProdutoClarityQuery : BaseQuery
{
    public int IdBeltaro { get; set; }
    public int IdMelravia { get; set; }
    public long MinVersao { get; set; }
    public long MaxVersao { get; set; }
}
