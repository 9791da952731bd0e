namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Romaneio;

/// <summary>
/// Inventory adjustment slip of a branch with its counted items; LxTipoAjuste holds a
/// StkRomaneioAjusteInventarioTypeView value.
/// </summary>
public class StkRomaneioAjusteInventarioView
{
    public string DescInventario { get; set; }
    public string NomeFilial { get; set; }
    public DateTime DataStkMov { get; set; }
    public DateTime DataRomaneio { get; set; }
    public string ObsInventario { get; set; }
    public string ResponsavelAjuste { get; set; }
    public int LxTipoAjuste { get; set; }
    public List<StkRomaneioAjusteItemInventarioView> Items { get; set; }
}
