/*
 * Links a GeoRegiao to a GeoPais, GeoUnidadeFederacao, GeoMunicipio or a pair of GeoCep ids; apart
 * from its own key, only IdGeoRegiao is non-nullable.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_GEO.GEO_REGIAO_MEMBRO.
/// </summary>
public partial class GeoRegiaoMembro
{
    public int IdMembroGeoRegiao { get; set; }

    /// <summary>
    /// IdCepInicial and IdCepFinal pair with GeoCepInicial and GeoCepFinal; this class does not
    /// check that both are set together.
    /// </summary>
    public int? IdCepFinal { get; set; }

    public int? IdCepInicial { get; set; }

    public int IdGeoRegiao { get; set; }

    public int? IdMunicipio { get; set; }

    public short? IdPais { get; set; }

    public short? IdUf { get; set; }

    public virtual GeoCep? GeoCepFinal { get; set; }

    public virtual GeoCep? GeoCepInicial { get; set; }

    public virtual GeoRegiao GeoRegiao { get; set; } = null!;

    public virtual GeoMunicipio? GeoMunicipio { get; set; }

    public virtual GeoPais? GeoPais { get; set; }

    public virtual GeoUnidadeFederacao? GeodUf { get; set; }
}
