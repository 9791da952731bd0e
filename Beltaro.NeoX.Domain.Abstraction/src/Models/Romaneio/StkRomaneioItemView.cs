namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Stock movement item of an RFID tag, with its movement, tags and sale items.
/// </summary>
public class StkRomaneioItemView
{
    public long IdStkRomaneioItem { get; set; }
    public StkRomaneioView? StkRomaneios { get; set; }
    public List<StkRomaneioItemEpcView>? StkRomaneioItemEpcs { get; set; }
    public List<LjvAtendimentoItemView>? LjvAtendimentoItems { get; set; }
}
