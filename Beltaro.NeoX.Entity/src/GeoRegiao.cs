/*
 * Holds one GEO_REGIAO row and builds a tree of regions through IdGeoRegiaoSuperior, with the
 * GeoRegiaoMembro rows that refer to each region.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_GEO.GEO_REGIAO.
/// </summary>
public partial class GeoRegiao
{
    public GeoRegiao()
    {
        InverseIdGeoRegiaoSuperiorNavigation = new HashSet<GeoRegiao>();
        GeoRegiaoMembros = new HashSet<GeoRegiaoMembro>();
    }

    public int IdGeoRegiao { get; set; }

    public string CodGeoRegiao { get; set; } = null!;

    public string DescGeoRegiao { get; set; } = null!;

    /// <summary>
    /// Null for a top-level region, otherwise the parent's IdGeoRegiao, mirrored by
    /// IdGeoRegiaoSuperiorNavigation here and by the parent's InverseIdGeoRegiaoSuperiorNavigation.
    /// </summary>
    public int? IdGeoRegiaoSuperior { get; set; }

    public bool Inativo { get; set; }

    public virtual GeoRegiao? IdGeoRegiaoSuperiorNavigation { get; set; }

    public virtual ICollection<GeoRegiao> InverseIdGeoRegiaoSuperiorNavigation { get; set; }

    public virtual ICollection<GeoRegiaoMembro> GeoRegiaoMembros { get; set; }
}
