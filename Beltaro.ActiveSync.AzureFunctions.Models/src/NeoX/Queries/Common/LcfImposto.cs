using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Tax definition; CodImposto is the tax code compared as text ("10" ICMS, "20" IPI, ...).
/// </summary>
public class LcfImposto
{
    public short IdImposto { get; set; }
    public string CodImposto { get; set; }
    public List<LcfImpostoCst> LcfImpostoCsts { get; set; }
    public List<LcfImpostoRegraView> LcfImpostoRegras { get; set; }
    public List<LcfMotivoDesoneracao> LcfMotivoDesoneracaos { get; set; }
    public List<LcfNaturezaReceitum> LcfNaturezaReceita { get; set; }
}
