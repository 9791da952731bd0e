/*
 * Holds one postal code entry: a required Cep string, optional Logradouro, Bairro, Municipio and
 * Uf text, and an Inativo flag. It links to GeoMunicipio by IdMunicipio, keeping the Municipio
 * string alongside, and to a TbcPfj through a navigation with no key property in this class.
 * CrmPfj rows reference it, and GeoRegiaoMembro rows reference it through two separate
 * relationships, one for each of the Iniciais and Finais collections.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_GEO.GEO_CEP.
/// </summary>
public partial class GeoCep
{
    public GeoCep()
    {
        // The three collections start empty, so a new entry never exposes a null collection.
        CrmPfjs = new HashSet<CrmPfj>();
        GeoRegiaoMembroIdCepFinais = new HashSet<GeoRegiaoMembro>();
        GeoRegiaoMembroIdCepIniciais = new HashSet<GeoRegiaoMembro>();
    }

    public int IdCep { get; set; }

    public string? Bairro { get; set; }

    public string Cep { get; set; } = null!;

    public int? IdMunicipio { get; set; }

    public bool Inativo { get; set; }

    public string? LogCorreios { get; set; }

    public string? Logradouro { get; set; }

    public byte? LxTipoLogradouro { get; set; }

    public string? Municipio { get; set; }

    public string? Obs { get; set; }

    public string? Uf { get; set; }

    public virtual GeoMunicipio? GeoMunicipio { get; set; }

    public virtual TbcPfj? IdTbcPfjNavigationCep { get; set; }

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; }

    public virtual ICollection<GeoRegiaoMembro> GeoRegiaoMembroIdCepFinais { get; set; }

    public virtual ICollection<GeoRegiaoMembro> GeoRegiaoMembroIdCepIniciais { get; set; }
}
