/*
 * Gift card line with a barcode, an optional value, an acronym and an item type; the type wrapper
 * starts at the TipoItem value 0.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvGiftCardView
{
    public LjvGiftCardView()
    {
        LxTipoItem = new(default(TipoItem));
    }

    public string? CodigoBarra { get; set; }
    public decimal? ValorItem { get; set; }
    public string? SiglaGiftCard { get; set; }
    public LxEnum<TipoItem> LxTipoItem { get; set; }
}
