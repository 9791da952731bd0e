/*
 * Describes one PrdMercadologico entry, tied to a required PrdMercadologicoGrupo and to up to ten
 * TcsAtributo values in numbered slots. Slot 01 is required and slots 02 to 10 are nullable; the
 * class does not make them fill in order. Articles refer to it through three sets, the main, Aux1
 * and Aux2 ones, all started empty by the constructor. An article in one set is not thereby in the
 * others.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdMercadologico
{
    public PrdMercadologico()
    {
        PrdArtigoIdPrdMercadologicoAux1 = new HashSet<PrdArtigo>();
        PrdArtigoIdPrdMercadologicoAux2 = new HashSet<PrdArtigo>();
        PrdArtigoIdPrdMercadologico = new HashSet<PrdArtigo>();
        PrdArtigoMercadologicos = new HashSet<PrdArtigoMercadologico>();
        PrdMercadologicoBandeiras = new HashSet<PrdMercadologicoBandeira>();
    }

    public int IdBeltaro { get; set; }

    public int IdPrdMercadologico { get; set; }

    public string DescPrdMercadologico { get; set; } = null!;

    public string? CodPrdMercadologico { get; set; }

    public int IdPrdGrupoMercadologico { get; set; }

    public int IdAtributo01 { get; set; }

    public int? IdAtributo02 { get; set; }

    public int? IdAtributo03 { get; set; }

    public int? IdAtributo04 { get; set; }

    public int? IdAtributo05 { get; set; }

    public int? IdAtributo06 { get; set; }

    public int? IdAtributo07 { get; set; }

    public int? IdAtributo08 { get; set; }

    public int? IdAtributo09 { get; set; }

    public int? IdAtributo10 { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Both dates are non-nullable DateTime values with no initializer, so an instance that never
    /// gets them holds DateTime.MinValue, not null. Nothing in the class stamps them on create or
    /// update.
    /// </summary>
    public DateTime DataAtualizacao { get; set; }

    public DateTime DataCadastro { get; set; }

    public virtual TcsAtributo TcsAtributo01 { get; set; } = null!;

    public virtual TcsAtributo? TcsAtributo02 { get; set; }

    public virtual TcsAtributo? TcsAtributo03 { get; set; }

    public virtual TcsAtributo? TcsAtributo04 { get; set; }

    public virtual TcsAtributo? TcsAtributo05 { get; set; }

    public virtual TcsAtributo? TcsAtributo06 { get; set; }

    public virtual TcsAtributo? TcsAtributo07 { get; set; }

    public virtual TcsAtributo? TcsAtributo08 { get; set; }

    public virtual TcsAtributo? TcsAtributo09 { get; set; }

    public virtual TcsAtributo? TcsAtributo10 { get; set; }

    public virtual PrdMercadologicoGrupo PrdGrupoMercadologico { get; set; } = null!;

    public virtual ICollection<PrdArtigo> PrdArtigoIdPrdMercadologicoAux1 { get; set; }

    public virtual ICollection<PrdArtigo> PrdArtigoIdPrdMercadologicoAux2 { get; set; }

    public virtual ICollection<PrdArtigo> PrdArtigoIdPrdMercadologico { get; set; }

    public virtual ICollection<PrdArtigoMercadologico> PrdArtigoMercadologicos { get; set; }

    public virtual ICollection<PrdMercadologicoBandeira> PrdMercadologicoBandeiras { get; set; }
}
