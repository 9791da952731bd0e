namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Revenue nature of a tax (PIS/COFINS), code and description.
/// </summary>
public class LcfNaturezaReceitum
{
    public string CodNaturezaReceita { get; set; }
    public string DescNaturezaReceita { get; set; }
}
