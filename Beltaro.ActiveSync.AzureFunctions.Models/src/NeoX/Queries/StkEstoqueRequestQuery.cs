/*
 * Typed classes for a nested object graph reached through query.data.stkEstoque.items. Each Item
 * carries qtdeEstoque and links to a stkDeposito and a prdSkuProduto. The deposito holds its
 * ljvLojas and their integration entries. The SKU holds its barcodes and its prdArtigo's
 * integration entries. Lists and objects are null until assigned.
 */
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

public class StkEstoqueRequestQuery
{
    public Rootobject query { get; set; }

    public class Rootobject
    {
        public Data data { get; set; }
    }

    public class Data
    {
        /// <summary>
        /// The property is named stkEstoque but its type is Stksaldosku; code must use the property
        /// name when reading.
        /// </summary>
        public Stksaldosku stkEstoque { get; set; }
    }

    public class Stksaldosku
    {
        public List<Item> items { get; set; }
    }

    public class Item
    {
        /// <summary>
        /// Nullable, so a missing quantity stays null rather than 0m; totals need a fallback, for
        /// example items.Sum(i =&gt; i.qtdeEstoque ?? 0).
        /// </summary>
        public decimal? qtdeEstoque { get; set; }
        public Stkdeposito stkDeposito { get; set; } 
        public Prdskuproduto prdSkuProduto { get; set; } 
        
    }

    public class Stkdeposito
    {
        public string codDeposito { get; set; }
        public List<Ljvloja> ljvLojas { get; set; }
    }

    public class Ljvloja 
    {
        public string codLoja { get; set; }
        public List<Ljvlojaintegracaolist> ljvLojaIntegracaoList { get; set; }

    }    

    public class Ljvlojaintegracaolist
    {
        public Idtcssistemaintegracaonavigation idTcsSistemaIntegracaoNavigation { get; set; }
    }

    public class Prdskuproduto
    {
        public string codSku { get; set; }
        public string descSku { get; set; }
        public List<Prdskucodigobarra> prdSkuCodigoBarras { get; set; }
        public Prdartigo prdArtigo { get; set; }
    }

    public class Prdartigo
    {
        public List<Prdartigointegracaolist> prdArtigoIntegracaoList { get; set; }
    }
    public class Prdartigointegracaolist
    {
        /// <summary>
        /// Entries reached through the artigo use Idtcssistemaintegracaonavigation1, while entries
        /// reached through a loja use Idtcssistemaintegracaonavigation. The two have identical
        /// members but are different types, so shared handling needs separate code or a copy.
        /// </summary>
        public Idtcssistemaintegracaonavigation1 idTcsSistemaIntegracaoNavigation { get; set; }
    }

    public class Idtcssistemaintegracaonavigation
    {
        public int idSistemaIntegracao { get; set; }
        public string codSistemaIntegracao { get; set; }
        public string descSistemaIntegracao { get; set; }
        public bool inativo { get; set; }        
    }

    public class Idtcssistemaintegracaonavigation1
    {
        public int idSistemaIntegracao { get; set; }
        public string codSistemaIntegracao { get; set; }
        public string descSistemaIntegracao { get; set; }
        public bool inativo { get; set; }
    }
    /// <summary>
    /// Carries only codigoBarra, unlike the product query's barcode class, which also has
    /// indicaGtinFiscal.
    /// </summary>
    public class Prdskucodigobarra
    {
        public string codigoBarra { get; set; }
    }
}
