using Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

namespace Beltaro.NeoX.Domain.Abstraction.Models.Produto;

/// <summary>
/// RFID tag of a SKU at a branch, with its latest stock movement item.
/// </summary>
public class PrdSkuEpcView
{
    public long IdPrdSkuEpc { get; set; }
    public int IdBeltaro { get; set; }
    public string? CodFilial { get; set; }
    public string? Epc { get; set; }
    public string? Ean13 { get; set; }
    public bool Inativo { get; set; }
    public DateTime? DataAlteracao { get; set; }
    public string? UltimoTipoMov { get; set; }
    public List<StkRomaneioItemView>? StkRomaneioItems { get; set; }
}
