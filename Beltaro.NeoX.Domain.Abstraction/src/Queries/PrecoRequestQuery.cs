/*
 * A price lookup by store id and SKU, both plain ints that read 0 when unset.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class PrecoRequestQuery
{
    public int IdLoja { get; set; }
    public int Sku { get; set; }
}
