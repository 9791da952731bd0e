/*
 * Holds one GEO_MUNICIPIO row, tied to its GeoUnidadeFederacao through IdUf, with collections of
 * the GeoCep, GeoRegiaoMembro and TbcPfj rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_GEO.GEO_MUNICIPIO.
/// </summary>
public partial class GeoMunicipio
{
    public GeoMunicipio()
    {
        // All three collections start as empty sets, so code can add to them on a new object
        // without null checks.
        GeoCeps = new HashSet<GeoCep>();
        GeoRegiaoMembros = new HashSet<GeoRegiaoMembro>();
        IdTbcPfjNavigation = new HashSet<TbcPfj>();
    }

    public int IdMunicipio { get; set; }

    public string? CodMunicipioIbge { get; set; }

    public int? CodigoDeArea { get; set; }

    public string DescMunicipio { get; set; } = null!;

    public short IdUf { get; set; }

    public bool Inativo { get; set; }

    public string SiglaMunicipio { get; set; } = null!;

    /// <summary>
    /// Non-nullable in type only: the null! initializer leaves it null until it is assigned or
    /// loaded, although IdUf itself is a required short.
    /// </summary>
    public virtual GeoUnidadeFederacao IdUfNavigation { get; set; } = null!;

    public virtual ICollection<GeoCep> GeoCeps { get; set; }

    public virtual ICollection<GeoRegiaoMembro> GeoRegiaoMembros { get; set; }

    public virtual ICollection<TbcPfj> IdTbcPfjNavigation { get; set; }
}
