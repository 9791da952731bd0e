/*
 * A flat row that describes one order item together with its context: store, branch, sales
 * channel, price table, SKU, article and up to ten attribute slots. Each of these carries its
 * numeric id next to a code and a description, so a reader gets the labels without extra lookups.
 * The class declares no constructor, navigation properties or logic. Its values come only from
 * whatever code fills the properties.
 */
using System;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Holds no references to other entities, so every related name has to be copied into its own
    /// field. Nothing in the class keeps the copies in step with the ids.
    /// </summary>
    public class LjvAtendimentoItemPedido 
    {
        #region Campos
        public int IdBeltaro { get; set; }
        public int IdMelravia { get; set; }
        public DateTime? Data { get; set; }
        public int IdLoja { get; set; }
        public string CodLoja { get; set; }
        public string DescLoja { get; set; }
        public int? IdBandeiraRede { get; set; }
        public int IdFilialPfj { get; set; }
        public string CodigoFilial { get; set; }
        public string NomeFilial { get; set; }
        public int IdLjvCanalVenda { get; set; }
        public string CodCanalVenda { get; set; }
        public string DescCanalVenda { get; set; }
        public int IdTabPreco { get; set; }
        public string CodTabelaPreco { get; set; }
        public string DescTabelaPreco { get; set; }
        public int IdSku { get; set; }
        public string CodSku { get; set; }
        public string DescSku { get; set; }
        public int IdArtigo { get; set; }
        public string CodArtigo { get; set; }
        public string DescArtigo { get; set; }
        /// <summary>
        /// Ten attribute slots follow this same pattern: a nullable Id, then a Cod and a Desc. An
        /// unused slot reads as null instead of 0. The class does not check that Cod and Desc match
        /// the Id.
        /// </summary>
        public int? IdAtributo01 { get; set; }
        public string CodAtributo01 { get; set; }
        public string DescAtributo01 { get; set; }
        public int? IdAtributo02 { get; set; }
        public string CodAtributo02 { get; set; }
        public string DescAtributo02 { get; set; }
        public int? IdAtributo03 { get; set; }
        public string CodAtributo03 { get; set; }
        public string DescAtributo03 { get; set; }
        public int? IdAtributo04 { get; set; }
        public string CodAtributo04 { get; set; }
        public string DescAtributo04 { get; set; }
        public int? IdAtributo05 { get; set; }
        public string CodAtributo05 { get; set; }
        public string DescAtributo05 { get; set; }
        public int? IdAtributo06 { get; set; }
        public string CodAtributo06 { get; set; }
        public string DescAtributo06 { get; set; }
        public int? IdAtributo07 { get; set; }
        public string CodAtributo07 { get; set; }
        public string DescAtributo07 { get; set; }
        public int? IdAtributo08 { get; set; }
        public string CodAtributo08 { get; set; }
        public string DescAtributo08 { get; set; }
        public int? IdAtributo09 { get; set; }
        public string CodAtributo09 { get; set; }
        public string DescAtributo09 { get; set; }
        public int? IdAtributo10 { get; set; }
        public string CodAtributo10 { get; set; }
        public string DescAtributo10 { get; set; }
        /// <summary>
        /// The three quantities are non-nullable decimals and start at 0, while the price and total
        /// fields are nullable. An unset quantity therefore reads as 0, but an unset value reads as
        /// null.
        /// </summary>
        public decimal QtdeItem { get; set; }
        public decimal? PrecoBrutoItem { get; set; }
        public decimal? ValorTotalItem { get; set; }
        public decimal QtdePedido { get; set; }
        public decimal QtdeEntregar { get; set; }
        public decimal? ValorTotalPedido { get; set; }
        public decimal? ValorTotalEntregar { get; set; }
        #endregion

        
    }
}
