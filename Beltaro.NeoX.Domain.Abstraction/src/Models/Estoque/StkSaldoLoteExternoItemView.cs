namespace Beltaro.NeoX.Domain.Abstraction.Models.Estoque;

/// <summary>
/// One page of an external stock batch: the batch header with the items of the requested page
/// and the total item count.
/// </summary>
public class StkSaldoLoteExternoItemView : StkSaldoLoteExternoView
{
    public int PageNumber { get; set; }

    public int PageSize { get; set; }

    public int TotalItems { get; set; }

    public List<Item> Items { get; set; }
}
