/*
 * Describes a kind of attribute that TcsAtributo rows belong to: its type, display and validation
 * settings, an optional parent definition, and collections of every type that refers back to it.
 * The parent link and its inverse collection form a tree of definitions, and
 * TcsAtributoDefinicaoFiltro links definitions to each other in pairs. Collections start as empty
 * HashSets.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class TcsAtributoDefinicao
{
    public bool Inativo { get; set; }

    public int IdBeltaro { get; set; }

    public int IdAtributoDefinicao { get; set; }

    /// <summary>
    /// Null marks a top-level definition; when set, IdAtributoDefinicaoSuperiorNavigation is the
    /// parent and that parent lists this row in InverseIdAtributoDefinicaoSuperiorNavigation.
    /// </summary>
    public int? IdAtributoDefinicaoSuperior { get; set; }

    /// <summary>
    /// Declared short to match TcsAtributoTipo.IdAtributoTipo; nullable, so a definition may have
    /// no type.
    /// </summary>
    public short? IdAtributoTipo { get; set; }

    public string DescAtributoDefinicao { get; set; }

    public string DescResumidaAtributo { get; set; }

    public bool PermiteAlterarDescVariante { get; set; }

    public bool IndicaSobMedida { get; set; }

    /// <summary>
    /// The Lx settings are bytes, so each holds only values 0 to 255.
    /// </summary>
    public byte LxDatatypePropriedade { get; set; }

    public byte LxTipoValidacao { get; set; }

    public bool IndicaMultiValor { get; set; }

    public byte LxAtributoEspecialista { get; set; }

    public byte LxOrdemVisualizacao { get; set; }

    public string MascaraValor { get; set; }

    public string ColunaCodValida { get; set; }

    public string ColunaDescValida { get; set; }

    public string ObsOrigemBeltaro { get; set; }

    public byte LxAtributoSistema { get; set; }

    /// <summary>
    /// Nullable; no navigation member in this class uses it.
    /// </summary>
    public Guid? UidTabelaValida { get; set; }

    public short LxTabelaAtributo { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoSuperiorNavigation { get; set; }

    public virtual TcsAtributoTipo IdAtributoTipoNavigation { get; set; }

    public virtual ICollection<CrmPfjAtributo> CrmPfjAtributos { get; set; } = new HashSet<CrmPfjAtributo>();

    public virtual ICollection<TcsAtributoDefinicao> InverseIdAtributoDefinicaoSuperiorNavigation { get; set; } = new HashSet<TcsAtributoDefinicao>();

    public virtual ICollection<LjvLojaAtributo> LjvLojaAtributos { get; set; } = new HashSet<LjvLojaAtributo>();

    public virtual ICollection<LjvPedidoItemCustomizado> LjvPedidoItemCustomizados { get; set; } = new HashSet<LjvPedidoItemCustomizado>();

    public virtual ICollection<PrdArtigoAtributo> PrdArtigoAtributos { get; set; } = new HashSet<PrdArtigoAtributo>();

    public virtual ICollection<PrdArtigoVarianteValor> PrdArtigoVarianteValors { get; set; } = new HashSet<PrdArtigoVarianteValor>();

    public virtual ICollection<PrdClasseAtributo> PrdClasseAtributos { get; set; } = new HashSet<PrdClasseAtributo>();

    public virtual ICollection<PrdClasseVarianteNivel> PrdClasseVarianteNivels { get; set; } = new HashSet<PrdClasseVarianteNivel>();

    public virtual ICollection<PrdClasseVariante> PrdClasseVariantes { get; set; } = new HashSet<PrdClasseVariante>();

    public virtual ICollection<PrdGrade> PrdGrades { get; set; } = new HashSet<PrdGrade>();

    public virtual ICollection<PrdMercadologicoNivel> PrdMercadologicoNivels { get; set; } = new HashSet<PrdMercadologicoNivel>();

    /// <summary>
    /// Three PrdPack collections, one per separate relationship from PrdPack to this definition.
    /// </summary>
    public virtual ICollection<PrdPack> PrdPackIdAtributoDefinicaoPack1Navigations { get; set; } = new HashSet<PrdPack>();

    public virtual ICollection<PrdPack> PrdPackIdAtributoDefinicaoPack2Navigations { get; set; } = new HashSet<PrdPack>();

    public virtual ICollection<PrdPack> PrdPackIdAtributoDefinicaoPack3Navigations { get; set; } = new HashSet<PrdPack>();

    public virtual ICollection<PrdTabelaMedidum> PrdTabelaMedida { get; set; } = new HashSet<PrdTabelaMedidum>();

    public virtual ICollection<StkSkuSobMedidum> StkSkuSobMedida { get; set; } = new HashSet<StkSkuSobMedidum>();

    /// <summary>
    /// This holds link rows where this definition is the IdAtributoDefinicaoFiltro end; the next
    /// collection holds rows where it is the IdAtributoDefinicao end.
    /// </summary>
    public virtual ICollection<TcsAtributoDefinicaoFiltro> TcsAtributoDefinicaoFiltroIdAtributoDefinicaoFiltroNavigations { get; set; } = new HashSet<TcsAtributoDefinicaoFiltro>();

    public virtual ICollection<TcsAtributoDefinicaoFiltro> TcsAtributoDefinicaoFiltroIdAtributoDefinicaoNavigations { get; set; } = new HashSet<TcsAtributoDefinicaoFiltro>();

    public virtual ICollection<TcsAtributoValor> TcsAtributoValors { get; set; } = new HashSet<TcsAtributoValor>();

    /// <summary>
    /// Attributes whose IdAtributoDefinicao equals this row's key.
    /// </summary>
    public virtual ICollection<TcsAtributo> TcsAtributos { get; set; } = new HashSet<TcsAtributo>();
}
