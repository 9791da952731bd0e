/*
 * Takes the same lot id, IdBeltaro and store code as the item query, without paging.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class StkSaldoLoteExternoStatusRequestQuery
{
    public long IdLoteExterno { get; set; }
    public int IdBeltaro { get; set; }
    public string CodLoja { get; set; }
}
