/*
 * Typed classes for a nested object graph of prdArtigo records. The path is query, then data, then
 * prdArtigo, whose items list holds one Item per record. Each Item branches into integration
 * entries, a unit object, SKUs, variant values and mercadologico links. Each SKU carries barcodes
 * and Cest, ClassifFiscal and OrigemMercadoria objects. Each mercadologico link has a navigation
 * object with ten attribute slots. The classes carry no logic or initial values, so every list and
 * object is null until assigned and must be checked on each step of the walk.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

public class PrdProdutoRequestQuery
{

    public Rootobject query { get; set; }

    public class Rootobject
    {
        public Data data { get; set; }
    }

    public class Data
    {
        public Prdartigo prdArtigo { get; set; }
    }

    public class Prdartigo
    {
        public List<Item> items { get; set; }
    }

    /// <summary>
    /// idArtigo appears here and again in each Prdartigointegracaolist entry, and nothing ties the
    /// two together, so they can differ if the source data does. inativo is a non-nullable bool and
    /// reads as false when never set.
    /// </summary>
    public class Item
    {
        public int idArtigo { get; set; }
        public string codArtigo { get; set; }
        public string descArtigo { get; set; }
        public DateTime? dataCadastro { get; set; }
        public DateTime? dataAtualizacao { get; set; }
        public bool inativo { get; set; }
        public List<Prdartigointegracaolist> prdArtigoIntegracaoList { get; set; }
        public Tbcunidademedida tbcUnidadeMedida { get; set; }
        public List<Prdskuproduto> prdSkuProdutos { get; set; }
        public List<Prdartigovariantevalor> prdArtigoVarianteValors { get; set; }
        public List<Prdartigomercadologico> prdArtigoMercadologicos { get; set; }
    }

    public class Tbcunidademedida
    {
        public string nomeUnidade { get; set; }
        public string simboloUnidade { get; set; }
    }

    /// <summary>
    /// An entry has its own inativo, and its navigation object has another. The two flags are
    /// independent values, and idSistemaIntegracao is also repeated in both places.
    /// </summary>
    public class Prdartigointegracaolist
    {
        public int idSistemaIntegracao { get; set; }
        public int idArtigo { get; set; }
        public bool inativo { get; set; }
        public Idtcssistemaintegracaonavigation idTcsSistemaIntegracaoNavigation { get; set; }
    }

    /// <summary>
    /// Another nested class in StkEstoqueRequestQuery has the same simple name and the same
    /// members, but it is a different type. Values do not convert between the two without copying
    /// member by member.
    /// </summary>
    public class Idtcssistemaintegracaonavigation
    {
        public string codSistemaIntegracao { get; set; }
        public string descSistemaIntegracao { get; set; }
        public bool inativo { get; set; }
        public int idSistemaIntegracao { get; set; }
    }

    /// <summary>
    /// Weights and dimensions are decimal?, so a missing measure stays null rather than 0. The two
    /// variant ids are plain nullable ints with no object reference here, and null means no id was
    /// supplied.
    /// </summary>
    public class Prdskuproduto
    {
        public int idSku { get; set; }
        public string codSku { get; set; }
        public string descSku { get; set; }
        public decimal? pesoBruto { get; set; }
        public decimal? pesoLiquido { get; set; }
        public string obsSku { get; set; }
        public int? idPrdVarianteValor01 { get; set; }
        public int? idPrdVarianteValorHorizontal { get; set; }
        public decimal? largura { get; set; }
        public decimal? altura { get; set; }
        public decimal? comprimento { get; set; }
        /// <summary>
        /// A SKU can hold several barcodes, each with its own indicaGtinFiscal. Nothing here limits
        /// how many are true, so a caller picking one must handle the cases of none or several, for
        /// example by taking the first true one.
        /// </summary>
        public List<Prdskucodigobarra> prdSkuCodigoBarras { get; set; }
        public Lcfcest lcfCest { get; set; }
        public Lcfclassiffiscal lcfClassifFiscal { get; set; }
        public Lcforigemmercadoria lcfOrigemMercadoria { get; set; }
    }

    public class Lcfcest
    {
        public string codCest { get; set; }
        public string descCest { get; set; }
    }

    public class Lcfclassiffiscal
    {
        public string codClassifFiscal { get; set; }
        public string descClassifFiscal { get; set; }
    }

    public class Lcforigemmercadoria
    {
        public string codOrigemMercadoria { get; set; }
        public string descOrigemMercadoria { get; set; }
    }


    /// <summary>
    /// Differs from the barcode classes in the price and stock queries, which carry only
    /// codigoBarra and have no indicaGtinFiscal.
    /// </summary>
    public class Prdskucodigobarra
    {
        public string codigoBarra { get; set; }
        public bool indicaGtinFiscal { get; set; }
    }

    /// <summary>
    /// Here tcsAtributoDefinicao is of type Tcsatributodefinicao, which has two strings. The slot
    /// classes Tcsatributodefinicao1 to 10 have only descAtributoDefinicao.
    /// </summary>
    public class Prdartigovariantevalor
    {
        public string label { get; set; }
        public Tcsatributo tcsAtributo { get; set; }
        public int idPrdVarianteValor { get; set; }
        public Tcsatributodefinicao tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributo
    {
        public string codAtributo { get; set; }
    }

    public class Tcsatributodefinicao
    {
        public string descAtributoDefinicao { get; set; }
        public string descResumidaAtributo { get; set; }
    }

    public class Prdartigomercadologico
    {
        public Idprdmercadologiconavigation idPrdMercadologicoNavigation { get; set; }
    }

    /// <summary>
    /// The ten slots, tcsAtributo01 to tcsAtributo10, use ten distinct classes of identical shape
    /// with no shared base or interface. Code that reads every slot must name each one, or first
    /// copy them into a common form before looping. Any slot may be null.
    /// </summary>
    public class Idprdmercadologiconavigation
    {
        public string descPrdMercadologico { get; set; }
        public Tcsatributo01 tcsAtributo01 { get; set; }
        public Tcsatributo02 tcsAtributo02 { get; set; }
        public Tcsatributo03 tcsAtributo03 { get; set; }
        public Tcsatributo04 tcsAtributo04 { get; set; }
        public Tcsatributo05 tcsAtributo05 { get; set; }
        public Tcsatributo06 tcsAtributo06 { get; set; }
        public Tcsatributo07 tcsAtributo07 { get; set; }
        public Tcsatributo08 tcsAtributo08 { get; set; }
        public Tcsatributo09 tcsAtributo09 { get; set; }
        public Tcsatributo10 tcsAtributo10 { get; set; }
    }

    /// <summary>
    /// Tcsatributo02 to 10 have the same members as this class. To keep the slots alike, a member
    /// added here must also be added to the other nine and to their definition classes.
    /// </summary>
    public class Tcsatributo01
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao1 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao1
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo02
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao2 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao2
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo03
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao3 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao3
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo04
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao4 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao4
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo05
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao5 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao5
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo06
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao6 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao6
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo07
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao7 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao7
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo08
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao8 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao8
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo09
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao9 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao9
    {
        public string descAtributoDefinicao { get; set; }
    }

    public class Tcsatributo10
    {
        public string descAtributo { get; set; }
        public string codAtributo { get; set; }
        public Tcsatributodefinicao10 tcsAtributoDefinicao { get; set; }
    }

    public class Tcsatributodefinicao10
    {
        public string descAtributoDefinicao { get; set; }
    }
}
