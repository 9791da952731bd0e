namespace Beltaro.NeoX.Domain.Abstraction.Models.Romaneio;

/// <summary>
/// Inventory adjustment slip with its header dates, branch name and counted items.
/// </summary>
public class StkRomaneioAjusteInventarioView
{
    public long IdStkRomaneio { get; set; }
    public int IdBeltaro { get; set; }
    public string? DescInventario { get; set; }
    public int? LxTipoAjuste { get; set; }
    public string? ObsInventario { get; set; }
    public string? ResponsavelAjuste { get; set; }
    public int? LxMetodoRecontagem { get; set; }
    public DateTime? DataRomaneio { get; set; }
    public DateTime? DataStkMov { get; set; }
    public string? NomeFilial { get; set; }
    public List<StkRomaneioAjusteItemInventarioView> Items { get; set; } = new();
}
