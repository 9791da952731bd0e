/*
 * Holds one attribute row: its key IdAtributo, the TcsAtributoDefinicao it belongs to, optional
 * dates, range and default values, and an optional parent that arranges attributes into a tree.
 * The rest are navigation members: single references to related rows, and collections of the rows
 * in many other types that point back to this attribute. Each collection starts as an empty
 * HashSet, so a new instance can take items before anything is assigned or loaded.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class TcsAtributo
{
    public bool Inativo { get; set; }

    public int IdBeltaro { get; set; }

    public int IdAtributo { get; set; }

    /// <summary>
    /// Required link to the owning definition; TcsAtributoDefinicao holds the object, and that
    /// definition's TcsAtributos collection is the reverse side.
    /// </summary>
    public int IdAtributoDefinicao { get; set; }

    /// <summary>
    /// A null value marks a top-level attribute; when set, TcsAtributoSuperior is the parent and
    /// the parent lists this row in InverseIdAtributoSuperior.
    /// </summary>
    public int? IdAtributoSuperior { get; set; }

    public string CodAtributo { get; set; }

    public string DescAtributo { get; set; }

    public string DescAtributoResumido { get; set; }

    /// <summary>
    /// Both dates are nullable, so either end can be left open.
    /// </summary>
    public DateTime? DataInicio { get; set; }

    public DateTime? DataFim { get; set; }

    public short? OrdemVisualizacao { get; set; }

    /// <summary>
    /// A bare nullable key with no navigation member in this class.
    /// </summary>
    public int? IdChaveValida { get; set; }

    /// <summary>
    /// Range bounds and the default are plain strings, so any numeric or date comparison needs the
    /// caller to parse them first.
    /// </summary>
    public string ValorFaixaInicial { get; set; }

    public string ValorFaixaFinal { get; set; }

    public string ValorPadrao { get; set; }

    /// <summary>
    /// Navigation members are virtual so a derived type can override them; single references stay
    /// null until assigned or loaded.
    /// </summary>
    public virtual TcsAtributoDefinicao TcsAtributoDefinicao { get; set; }

    public virtual TcsAtributo TcsAtributoSuperior { get; set; }

    /// <summary>
    /// These single references have no matching key property in this class, so the key that ties
    /// them to this row lives on the other type.
    /// </summary>
    public virtual PrdCatalogo PrdCatalogo { get; set; }

    public virtual PrdColecao PrdColecao { get; set; }

    public virtual ICollection<CrmPfjAtributo> CrmPfjAtributos { get; set; } = new HashSet<CrmPfjAtributo>();

    /// <summary>
    /// PrdCorBasica relates to this attribute twice: once as this single reference, and once
    /// through the PrdCorBasicaIdGrupoCorAtributos collection below, and the two must not be mixed
    /// up.
    /// </summary>
    public virtual PrdCorBasica PrdCorBasicaIdCorAtributo { get; set; }

    public virtual ICollection<PrdCorBasica> PrdCorBasicaIdGrupoCorAtributos { get; set; } = new HashSet<PrdCorBasica>();

    public virtual PrdInstrucaoLavagem PrdInstrucaoLavagem { get; set; }

    public virtual PrdMarcaFabricante PrdMarcaFabricante { get; set; }

    public virtual PrdTabelaMedidum PrdTabelaMedidum { get; set; }

    /// <summary>
    /// Children in the parent tree: rows whose IdAtributoSuperior equals this IdAtributo.
    /// </summary>
    public virtual ICollection<TcsAtributo> InverseIdAtributoSuperior { get; set; } = new HashSet<TcsAtributo>();

    /// <summary>
    /// Four collections of the same type, one per separate relationship from
    /// LjvComissaoRegraProduto to this attribute; adding a row to the wrong numbered set ties it
    /// through the wrong relationship.
    /// </summary>
    public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutoIdAtributos1 { get; set; } = new HashSet<LjvComissaoRegraProduto>();

    public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutoIdAtributos2 { get; set; } = new HashSet<LjvComissaoRegraProduto>();

    public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutoIdAtributos3 { get; set; } = new HashSet<LjvComissaoRegraProduto>();

    public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutoIdAtributos4 { get; set; } = new HashSet<LjvComissaoRegraProduto>();

    public virtual ICollection<LjvLojaAtributo> LjvLojaAtributos { get; set; } = new HashSet<LjvLojaAtributo>();

    public virtual ICollection<LjvPedidoItemCustomizado> LjvPedidoItemCustomizados { get; set; } = new HashSet<LjvPedidoItemCustomizado>();

    public virtual ICollection<PrdArtigoAtributo> PrdArtigoAtributos { get; set; } = new HashSet<PrdArtigoAtributo>();

    public virtual ICollection<PrdArtigoVarianteValor> PrdArtigoVarianteValors { get; set; } = new HashSet<PrdArtigoVarianteValor>();

    public virtual ICollection<PrdClasseAtributoFiltro> PrdClasseAtributoFiltros { get; set; } = new HashSet<PrdClasseAtributoFiltro>();

    public virtual ICollection<PrdGradePosicao> PrdGradePosicaos { get; set; } = new HashSet<PrdGradePosicao>();

    /// <summary>
    /// Ten PrdMercadologico collections, numbered 01 to 10, each for its own relationship to this
    /// attribute.
    /// </summary>
    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos01 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos02 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos03 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos04 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos05 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos06 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos07 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos08 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos09 { get; set; } = new HashSet<PrdMercadologico>();

    public virtual ICollection<PrdMercadologico> PrdMercadologicoIdAtributos10 { get; set; } = new HashSet<PrdMercadologico>();

    /// <summary>
    /// Three PrdPackItem collections, one for each separate relationship to this attribute.
    /// </summary>
    public virtual ICollection<PrdPackItem> PrdPackItemIdAtributoPacks1 { get; set; } = new HashSet<PrdPackItem>();

    public virtual ICollection<PrdPackItem> PrdPackItemIdAtributoPacks2 { get; set; } = new HashSet<PrdPackItem>();

    public virtual ICollection<PrdPackItem> PrdPackItemIdAtributoPacks3 { get; set; } = new HashSet<PrdPackItem>();

    public virtual ICollection<PrdTabelaMedidaProduto> PrdTabelaMedidaProdutos { get; set; } = new HashSet<PrdTabelaMedidaProduto>();

    public virtual ICollection<StkLojaSortimentoFiltroSku> StkLojaSortimentoFiltroSkus { get; set; } = new HashSet<StkLojaSortimentoFiltroSku>();

    public virtual ICollection<StkSkuSobMedidum> StkSkuSobMedida { get; set; } = new HashSet<StkSkuSobMedidum>();

    /// <summary>
    /// TcsAtributoFiltro points at two attributes; this collection holds rows where this attribute
    /// is the IdAtributoFiltro end, and the next holds rows where it is the IdAtributo end.
    /// </summary>
    public virtual ICollection<TcsAtributoFiltro> TcsAtributoFiltroIdAtributoFiltros { get; set; } = new HashSet<TcsAtributoFiltro>();

    public virtual ICollection<TcsAtributoFiltro> TcsAtributoFiltroIdAtributos { get; set; } = new HashSet<TcsAtributoFiltro>();

    public virtual ICollection<TcsAtributoValor> TcsAtributoValors { get; set; } = new HashSet<TcsAtributoValor>();
}
