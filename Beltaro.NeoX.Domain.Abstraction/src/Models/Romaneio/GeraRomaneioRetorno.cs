namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Packing list a posting produced (or found already posted), with its stock and items.
/// </summary>
public class GeraRomaneioRetorno
{
    public int IdGeraRomaneioRetorno { get; set; }
    public int IdBeltaro { get; set; }
    public long IdStkRomaneio { get; set; }
    public int? NumeroRomaneio { get; set; }
    public int? IdStkDeposito { get; set; }
    public string? CodDeposito { get; set; }
    public int LxStatusRomaneio { get; set; }
    public List<GeraRomaneioRetornoItem> GeraRomaneioRetornoItemLista { get; set; } = new();
    public List<string>? ObsLogErro { get; set; }
}
