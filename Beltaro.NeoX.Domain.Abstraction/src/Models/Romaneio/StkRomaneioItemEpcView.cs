namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Link between a stock movement item and an RFID tag.
/// </summary>
public class StkRomaneioItemEpcView
{
    public long IdStkRomaneioItemEpc { get; set; }
    public int IdBeltaro { get; set; }
    public long IdStkRomaneioItem { get; set; }
    public long IdPrdSkuEpc { get; set; }
}
