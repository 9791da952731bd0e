/*
 * Holds one GEO_PAIS row, which points to a GeoMoedaIndicador through IdMoedaIndicador and is
 * pointed to by CrmPfj, GeoRegiaoMembro and GeoUnidadeFederacao rows, each kept in its own
 * collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_GEO.GEO_PAIS.
/// </summary>
public partial class GeoPais
{
    public GeoPais()
    {
        CrmPfjs = new HashSet<CrmPfj>();
        GeoRegiaoMembros = new HashSet<GeoRegiaoMembro>();
        GeoUnidadeFederacaos = new HashSet<GeoUnidadeFederacao>();
    }

    /// <summary>
    /// Short key, so the keys that refer to it in GeoUnidadeFederacao.IdPais and
    /// GeoRegiaoMembro.IdPais are short as well.
    /// </summary>
    public short IdPais { get; set; }

    public string? CodPaisBc { get; set; }

    public string? CodPaisSiscomex { get; set; }

    public int? CodigoDeArea { get; set; }

    public string DescPais { get; set; } = null!;

    public string DescPaisOnu { get; set; } = null!;

    public int IdMoedaIndicador { get; set; }

    public bool Inativo { get; set; }

    public byte? LxCodigoIdioma { get; set; }

    public string? SiglaPais { get; set; }

    /// <summary>
    /// Required link matching IdMoedaIndicador; null! only silences the compiler, so the value is
    /// null until set or loaded.
    /// </summary>
    public virtual GeoMoedaIndicador GeoMoedaIndicador { get; set; } = null!;

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; }

    public virtual ICollection<GeoRegiaoMembro> GeoRegiaoMembros { get; set; }

    public virtual ICollection<GeoUnidadeFederacao> GeoUnidadeFederacaos { get; set; }
}
