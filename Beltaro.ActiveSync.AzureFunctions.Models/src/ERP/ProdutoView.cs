/*
 * Describes a product as the ERP view gives it: ids, fiscal data, classification codes with their
 * descriptions, stock and price flags, plus lists of colours and store networks. Most
 * classification fields come in pairs of code and description, such as CodGrupoProduto with
 * GrupoProduto or CodLinha with Linha. IdBeltaro is a plain int here, and the two lists have no
 * initial value, so they are null until set.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command;
using System;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ProdutoView
    {
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Named IdMelraviaFiltro rather than IdMelravia as on other views, so mappings must use this
        /// name.
        /// </summary>
        public int IdMelraviaFiltro { get; set; }
        public string Produto { get; set; }
        public string IntexUnidadeMedida { get; set; }
        public string DescricaoProduto { get; set; }
        public string DescricaoNf { get; set; }
        public string RefMarcaFabricante { get; set; }
        public string IntexIdCest { get; set; }
        /// <summary>
        /// Nullable bool, while IntexIndicadorMercadoria below is an int, so the two cannot be
        /// copied into each other without a conversion.
        /// </summary>
        public bool? LxIndicadorMercadoria { get; set; }
        public int LxCodigoItemFiscal { get; set; }
        public DateTime? DataCadastramento { get; set; }
        /// <summary>
        /// VariaPrecoTam and VariaPrecoCor are separate flags for price varying by size and by
        /// colour.
        /// </summary>
        public bool VariaPrecoTam { get; set; }
        public bool VariaPrecoCor { get; set; }
        public bool CtrlEstoque { get; set; }
        /// <summary>
        /// Nullable, so an unknown weight stays null rather than reading as zero.
        /// </summary>
        public decimal? Peso { get; set; }
        public string Obs { get; set; }
        public bool Inativo { get; set; }
        public DateTime? DataParaTransferencia { get; set; }
        public string UnidadeMedida { get; set; }
        public string StatusProduto { get; set; }
        public string DescStatusArtigo { get; set; }
        public string TributOrigem { get; set; }
        /// <summary>
        /// Nullable int, held next to the text StatusProduto and DescStatusArtigo.
        /// </summary>
        public int? TipoStatusProduto { get; set; }
        public string ClassifFiscal { get; set; }
        public string GrupoProduto { get; set; }
        public string CodGrupoProduto { get; set; }
        public string SubgrupoProduto { get; set; }
        public string CodSubgrupoProduto { get; set; }
        public string Colecao { get; set; }
        public string DescColecao { get; set; }
        public string Grade { get; set; }
        public string Linha { get; set; }
        public string CodLinha { get; set; }
        public string Griffe { get; set; }
        public string CodGriffe { get; set; }
        public bool SortimentoCor { get; set; }
        /// <summary>
        /// A single string, while BandeiraRedes holds the networks as a list.
        /// </summary>
        public string RedeLojas { get; set; }
        public int Empresa { get; set; }
        public short IdFinalidade { get; set; }
        public string CodCategoria { get; set; }
        public string CategoriaProduto { get; set; }
        public string CodSubcategoria { get; set; }
        public string SubCategoria { get; set; }
        public int ValorParametro { get; set; }
        public string CodTipoProduto { get; set; }
        public string TipoProduto { get; set; }
        public int IntexIndicadorMercadoria { get; set; }
        public bool UsaRfid { get; set; }
        public List<ProdutoCor> ProdutoCores { get; set; }
        public List<BandeiraRede> BandeiraRedes { get; set; }
    }
}
