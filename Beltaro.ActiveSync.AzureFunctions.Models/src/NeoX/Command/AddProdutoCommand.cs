/*
 * Product command holding the descriptive, fiscal and classification fields of an article together
 * with its nested SKU tree. SkuDefinicaoCores holds SkuDefinicaoCor entries, each with SkuProduto
 * entries. Each SkuProduto carries SkuExternoUx codes and SkuBarra barcodes, and each barcode
 * lists PrdSkuFornecedor rows. BandeiraRedes lists BandeiraRede entries. Every list starts null,
 * so a reader must check each level before iterating.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class AddProdutoCommand
    {
        public int IdBeltaro { get; set; }
        public int IdMelraviaFiltro { get; set; }
        public string CodArtigo { get; set; }
        public string DescArtigo { get; set; }
        public string DescricaoNf { get; set; }
        public string RefMarcaFabricante { get; set; }
        public DateTime? DataCadastro { get; set; }
        public DateTime? DataAtualizacao { get; set; }
        public bool CtrlEstoque { get; set; }
        /// <summary>
        /// Peso, like the dates above, is nullable, so null stays distinct from zero.
        /// </summary>
        public decimal? Peso { get; set; }
        public string ObsArtigo { get; set; }
        public bool Inativo { get; set; }
        public string IntexUnidadeMedida { get; set; }
        public string DescStatusArtigo { get; set; }
        public int? IntexStatusArtigo { get; set; }
        public string IntexCodStatusProduto { get; set; }
        public string IntexCodBandeiraRede { get; set; }
        public string IntexGrade { get; set; }
        public string IntexCodCest { get; set; }
        public List<BandeiraRede> BandeiraRedes { get; set; }
        public string CodGrupoProduto { get; set; }
        public string GrupoProduto { get; set; }
        public string CodSubgrupoProduto { get; set; }
        public string SubgrupoProduto { get; set; }
        public string CodLinha { get; set; }
        public string Linha { get; set; }
        public string CodGriffe { get; set; }
        public string Griffe { get; set; }
        public string Colecao { get; set; }
        public string DescColecao { get; set; }
        public string CodCategoria { get; set; }
        public string CategoriaProduto { get; set; }
        public string CodSubcategoria { get; set; }
        public string SubCategoria { get; set; }
        public string CodTipoProduto { get; set; }
        public string TipoProduto { get; set; }
        public int IntexIndicadorMercadoria { get; set; }
        public short IdFinalidade { get; set; }
        public List<SkuDefinicaoCor> SkuDefinicaoCores { get; set; }
        public string LxIndicadorMercadoria { get; set; }
        public short? NumeroDecimais { get; set; }
        public bool VariaPrecoSku { get; set; }
        /// <summary>
        /// Several numeric members use narrow types: IdFinalidade and IdStatus are short and
        /// IdCodOrigemMercadoria is a byte, so values above 32767 or 255 cannot be stored in them.
        /// </summary>
        public byte IdCodOrigemMercadoria { get; set; }
        public int ValorParametro { get; set; }
        public short IdStatus { get; set; }
    }
}
