/*
 * Holds one currency-indicator row and links it to the GeoPais rows whose IdMoedaIndicador points
 * back to this row's key.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_GEO.GEO_MOEDA_INDICADOR.
/// </summary>
public partial class GeoMoedaIndicador
{
    public GeoMoedaIndicador()
    {
        // Created empty so the collection is never null on a new object, even before any related
        // rows are loaded.
        GeoPais = new HashSet<GeoPais>();
    }

    public int IdMoedaIndicador { get; set; }

    public bool IndicaIndice { get; set; }

    public string NomeFracaoMoeda { get; set; } = null!;

    public string NomeFracaoMoedaPlural { get; set; } = null!;

    public string NomeMoeda { get; set; } = null!;

    public string NomeMoedaPlural { get; set; } = null!;

    public string SiglaMoedaIndicador { get; set; } = null!;

    public virtual ICollection<GeoPais> GeoPais { get; set; }
}
