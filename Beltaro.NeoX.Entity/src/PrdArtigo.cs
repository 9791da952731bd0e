/*
 * Central product row: scalar columns for codes, descriptions, flags and foreign keys; required
 * and optional references to PrdClasse, PrdClasseVariante, PrdStatus, PrdGrade,
 * PrdMarcaFabricante, TbcUnidadeMedida and PrdMercadologico rows; and sixteen child collections.
 * The constructor fills fifteen of those collections with empty HashSets so children can be added
 * at once, leaving PrdArtigoIntegracaoList null. Its four variant-level keys pair with the four
 * inverse collections on PrdClasseVarianteNivel, and PrdArtigoBkp repeats its scalar columns
 * without any links.
 */
using System;
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdArtigo
{
    public PrdArtigo()
    {
        LjvComissaoRegraProdutos = new HashSet<LjvComissaoRegraProduto>();
        PrdArtigoAplicacaos = new HashSet<PrdArtigoAplicacao>();
        PrdArtigoAtributos = new HashSet<PrdArtigoAtributo>();
        PrdArtigoBandeiras = new HashSet<PrdArtigoBandeira>();
        PrdArtigoCanalVenda = new HashSet<PrdArtigoCanalVendum>();
        PrdArtigoCoordenados = new HashSet<PrdArtigoCoordenado>();
        PrdArtigoMercadologicos = new HashSet<PrdArtigoMercadologico>();
        PrdArtigoVarianteValors = new HashSet<PrdArtigoVarianteValor>();
        PrdPacks = new HashSet<PrdPack>();
        PrdSkuPrecoHistoricos = new HashSet<PrdSkuPrecoHistorico>();
        PrdSkuPrecos = new HashSet<PrdSkuPreco>();
        PrdSkuProdutos = new HashSet<PrdSkuProduto>();
        PrdSkuRemarcacaos = new HashSet<PrdSkuRemarcacao>();
        PrdSkuVendaSugestaos = new HashSet<PrdSkuVendaSugestao>();
        StkLojaSortimentoFiltroSkus = new HashSet<StkLojaSortimentoFiltroSku>();
    }

    public int IdBeltaro { get; set; }

    public int? IdMelraviaFiltro { get; set; }

    public int IdArtigo { get; set; }

    /// <summary>
    /// Optional key whose reference is the TbcUnidadeMedida property, which does not follow the
    /// IdXNavigation naming used elsewhere.
    /// </summary>
    public short? IdUnidadeMedida { get; set; }

    public short IdStatus { get; set; }

    public string CodArtigo { get; set; } = null!;

    public string DescArtigo { get; set; } = null!;

    public string RefMarcaFabricante { get; set; } = null!;

    public string? LxIndicadorMercadoria { get; set; }

    public DateTime? DataCadastro { get; set; }

    /// <summary>
    /// Nullable here, while PrdClasse.NumeroDecimais is a plain byte, so an article can hold no
    /// value of its own.
    /// </summary>
    public byte? NumeroDecimais { get; set; }

    public bool VariaPrecoSku { get; set; }

    public bool CtrlEstoque { get; set; }

    public decimal? Peso { get; set; }

    /// <summary>
    /// A short, matching the PrdClasse.IdClasse key; the reference to that class is
    /// IdClasseNavigation.
    /// </summary>
    public short IdClasse { get; set; }

    public int IdClasseVariante { get; set; }

    /// <summary>
    /// Required key whose reference is named PrdMercadologico; Aux1 and Aux2 are optional extra
    /// references to the same type, and PrdArtigoMercadologicos holds any further links.
    /// </summary>
    public int IdPrdMercadologico { get; set; }

    public int? IdPrdMercadologicoAux1 { get; set; }

    public int? IdPrdMercadologicoAux2 { get; set; }

    public string? ObsArtigo { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Non-nullable, so a new instance holds DateTime.MinValue until set, while DataCadastro is
    /// nullable.
    /// </summary>
    public DateTime DataAtualizacao { get; set; }

    public int? IdMarcaFabricanteAtributo { get; set; }

    public byte LxCodigoItemFiscal { get; set; }

    public int? IdGrade { get; set; }

    /// <summary>
    /// One of four optional level keys, each reaching a PrdClasseVarianteNivel through its own
    /// navigation, which on that side has its own inverse collection per level.
    /// </summary>
    public int? IdPrdClasseVarianteNivel1 { get; set; }

    public int? IdPrdClasseVarianteNivel2 { get; set; }

    public int? IdPrdClasseVarianteNivel3 { get; set; }

    public int? IdPrdClasseVarianteNivel4 { get; set; }

    /// <summary>
    /// Present only on PrdArtigo; PrdArtigoBkp has every other scalar column but not this one.
    /// </summary>
    public bool CriadoManualmente { get; set; }

    public virtual PrdClasse IdClasseNavigation { get; set; } = null!;

    public virtual PrdClasseVariante IdClasseVarianteNavigation { get; set; } = null!;

    public virtual TbcGrupoEconomico? IdMelraviaFiltroNavigation { get; set; }

    public virtual PrdGrade? IdGradeNavigation { get; set; }

    public virtual PrdMarcaFabricante? IdMarcaFabricanteAtributoNavigation { get; set; }

    public virtual PrdClasseVarianteNivel? IdPrdClasseVarianteNivel1Navigation { get; set; }

    public virtual PrdClasseVarianteNivel? IdPrdClasseVarianteNivel2Navigation { get; set; }

    public virtual PrdClasseVarianteNivel? IdPrdClasseVarianteNivel3Navigation { get; set; }

    public virtual PrdClasseVarianteNivel? IdPrdClasseVarianteNivel4Navigation { get; set; }

    public virtual PrdMercadologico? IdPrdMercadologicoAux1Navigation { get; set; }

    public virtual PrdMercadologico? IdPrdMercadologicoAux2Navigation { get; set; }

    public virtual PrdMercadologico PrdMercadologico { get; set; } = null!;

    public virtual PrdStatus IdStatusNavigation { get; set; } = null!;

    public virtual TbcUnidadeMedida? TbcUnidadeMedida { get; set; }

    public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutos { get; set; }

    public virtual ICollection<PrdArtigoAplicacao> PrdArtigoAplicacaos { get; set; }

    public virtual ICollection<PrdArtigoAtributo> PrdArtigoAtributos { get; set; }

    public virtual ICollection<PrdArtigoBandeira> PrdArtigoBandeiras { get; set; }

    public virtual ICollection<PrdArtigoCanalVendum> PrdArtigoCanalVenda { get; set; }

    public virtual ICollection<PrdArtigoCoordenado> PrdArtigoCoordenados { get; set; }

    public virtual ICollection<PrdArtigoMercadologico> PrdArtigoMercadologicos { get; set; }

    public virtual ICollection<PrdArtigoVarianteValor> PrdArtigoVarianteValors { get; set; }

    public virtual ICollection<PrdPack> PrdPacks { get; set; }

    public virtual ICollection<PrdSkuPrecoHistorico> PrdSkuPrecoHistoricos { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutos { get; set; }

    public virtual ICollection<PrdSkuRemarcacao> PrdSkuRemarcacaos { get; set; }

    public virtual ICollection<PrdSkuVendaSugestao> PrdSkuVendaSugestaos { get; set; }

    public virtual ICollection<StkLojaSortimentoFiltroSku> StkLojaSortimentoFiltroSkus { get; set; }
    /// <summary>
    /// The constructor does not set this, so it is null on a new instance; check or assign before
    /// adding.
    /// </summary>
    public virtual ICollection<PrdArtigoIntegracao>? PrdArtigoIntegracaoList { get; set; }
    /// <summary>
    /// Declared nullable, yet the constructor always gives it an empty set.
    /// </summary>
    public virtual ICollection<PrdSkuPreco>? PrdSkuPrecos { get; set; }
}
