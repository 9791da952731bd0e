/*
 * Same shape as GetProdutoClarityQuery: its own IdBeltaro and IdMelravia plus the MinVersao and
 * MaxVersao longs, all 0 by default.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetProdutoQuery : BaseQuery
{
    public int IdBeltaro { get; set; }
    public int IdMelravia { get; set; }
    public long MinVersao { get; set; }
    public long MaxVersao { get; set; }
}
