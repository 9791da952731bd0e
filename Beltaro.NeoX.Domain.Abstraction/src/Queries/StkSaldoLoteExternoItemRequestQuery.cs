/*
 * An external-lot item balance query with lot id, IdBeltaro and store code, paged through
 * BaseQuery's PageNumber and PageSize rules.
 */
using Beltaro.NeoX.Domain.Abstraction.Queries.Base;

namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class StkSaldoLoteExternoItemRequestQuery : BaseQuery
{
    public long IdLoteExterno { get; set; }
    public int IdBeltaro { get; set; }
    public string CodLoja { get; set; }
}
