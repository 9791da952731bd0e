/*
 * Holds one GEO_UNIDADE_FEDERACAO row, belonging to a GeoPais through IdPais and referred to by
 * the GeoMunicipio and GeoRegiaoMembro rows whose IdUf points here.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_GEO.GEO_UNIDADE_FEDERACAO.
/// </summary>
public partial class GeoUnidadeFederacao
{
    public GeoUnidadeFederacao()
    {
        GeoMunicipios = new HashSet<GeoMunicipio>();
        GeoRegiaoMembros = new HashSet<GeoRegiaoMembro>();
    }

    /// <summary>
    /// Short key matching GeoMunicipio.IdUf, while other tables here, such as
    /// LcfCodigoBeneficioFiscal, store IdUf as int? with no navigation.
    /// </summary>
    public short IdUf { get; set; }

    public string? CodUfIbge { get; set; }

    public string DescUf { get; set; } = null!;

    public short IdPais { get; set; }

    public bool Inativo { get; set; }

    public byte? LxCodigoIdioma { get; set; }

    public string SiglaUf { get; set; } = null!;

    public string? UfNfe { get; set; }

    public virtual GeoPais IdPaisNavigation { get; set; } = null!;

    public virtual ICollection<GeoMunicipio> GeoMunicipios { get; set; }

    public virtual ICollection<GeoRegiaoMembro> GeoRegiaoMembros { get; set; }
}
