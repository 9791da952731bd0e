using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Postal code record of a partner, carrying its municipality.
/// </summary>
public class GeoCep
{
    public GeoMunicipioView GeoMunicipio { get; set; }
}
