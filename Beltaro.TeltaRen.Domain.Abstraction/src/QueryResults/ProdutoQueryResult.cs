/*
 * Models a product as a tree of mapped classes. ProdutoQueryResult holds the flat product columns
 * plus lists of ProdutoCor and BandeiraRede. Each ProdutoCor holds ProdutoSku entries, and each
 * ProdutoSku holds lists of ProdutoBarra, SkuExterno and ProdutoRefFornecedor. ColumnAttribute
 * ties scalar properties to source column names. The list properties carry no column mapping and
 * no initializer, so they stay null until whatever assembles the tree assigns them, and readers
 * must allow for null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ProdutoQueryResult
    {
        [Column("IdBeltaro")]
        public int IdBeltaro { get; set; }

        [Column("IdMelraviaFiltro")]
        public int IdMelraviaFiltro { get; set; }

        [Column("Produto")]
        public string Produto { get; set; }

        [Column("IntexUnidadeMedida")]
        public string IntexUnidadeMedida { get; set; }

        [Column("DescricaoProduto")]
        public string DescricaoProduto { get; set; }

        [Column("DescricaoNf")]
        public string DescricaoNf { get; set; }

        [Column("RefMarcaFabricante")]
        public string RefMarcaFabricante { get; set; }

        [Column("IntexIdCest")]
        public string IntexIdCest { get; set; }

        /// <summary>
        /// The column InativoP lands in LxIndicadorMercadoria as a nullable bool, so a null column
        /// stays null instead of becoming false. It is separate from the non-nullable Inativo
        /// below.
        /// </summary>
        [Column("InativoP")]
        public bool? LxIndicadorMercadoria { get; set; }

        [Column("LxCodigoItemFiscal")]
        public int LxCodigoItemFiscal { get; set; }

        [Column("DataCadastramento")]
        public DateTime? DataCadastramento { get; set; }

        [Column("VariaPrecoTam")]
        public bool VariaPrecoTam { get; set; }

        [Column("VariaPrecoCor")]
        public bool VariaPrecoCor { get; set; }

        [Column("CtrlEstoque")]
        public bool CtrlEstoque { get; set; }

        [Column("Peso")]
        public decimal? Peso { get; set; }

        [Column("Obs")]
        public string Obs { get; set; }

        [Column("Inativo")]
        public bool Inativo { get; set; }

        [Column("DataParaTransferencia")]
        public DateTime? DataParaTransferencia { get; set; }

        [Column("UnidadeMedida")]
        public string UnidadeMedida { get; set; }

        [Column("StatusProduto")]
        public string StatusProduto { get; set; }

        [Column("DescStatusArtigo")]
        public string DescStatusArtigo { get; set; }

        [Column("TributOrigem")]
        public string TributOrigem { get; set; }

        [Column("TipoStatusProduto")]
        public int? TipoStatusProduto { get; set; }

        [Column("ClassifFiscal")]
        public string ClassifFiscal { get; set; }

        [Column("GrupoProduto")]
        public string GrupoProduto { get; set; }

        /// <summary>
        /// The column names differ from the property names here and on CodSubgrupoProduto, CodLinha
        /// and CodGriffe, so the Column string, not the property name, must match the source.
        /// </summary>
        [Column("CodigoGrupoProduto")]
        public string CodGrupoProduto { get; set; }

        [Column("SubgrupoProduto")]
        public string SubgrupoProduto { get; set; }

        [Column("CodigoSubGrupo")]
        public string CodSubgrupoProduto { get; set; }

        [Column("Colecao")]
        public string Colecao { get; set; }

        /// <summary>
        /// DescColecao, IdFinalidade, CategoriaProduto, SubCategoria and TipoProduto have no Column
        /// attribute, so nothing here renames them and any mapping must match the property name
        /// itself.
        /// </summary>
        public string DescColecao { get; set; }

        [Column("Grade")]
        public string Grade { get; set; }

        [Column("Linha")]
        public string Linha { get; set; }

        [Column("codigoLinha")]
        public string CodLinha { get; set; }

        [Column("Griffe")]
        public string Griffe { get; set; }

        [Column("codigoGrife")]
        public string CodGriffe { get; set; }

        [Column("SortimentoCor")]
        public bool SortimentoCor { get; set; }

        /// <summary>
        /// The column RedeLoja fills the plural RedeLojas. BandeiraRede also maps a column named
        /// RedeLoja, into its own RedeLoja property.
        /// </summary>
        [Column("RedeLoja")]
        public string RedeLojas { get; set; }

        [Column("Empresa")]
        public int Empresa { get; set; }

        public short IdFinalidade { get; set; }

        [Column("CodCategoria")]
        public string CodCategoria { get; set; }

        public string CategoriaProduto { get; set; }

        [Column("CodSubcategoria")]
        public string CodSubcategoria { get; set; }

        public string SubCategoria { get; set; }


        [Column("ValorParametro")]
        public string ValorParametro { get; set; }


        [Column("CodTipoProduto")]
        public string CodTipoProduto { get; set; }

        public string TipoProduto { get; set; }

        /// <summary>
        /// IntexIndicadorMercadoria is a non-nullable int, distinct from the bool
        /// LxIndicadorMercadoria above. An unset value reads 0.
        /// </summary>
        [Column("IntexIndicadorMercadoria")]
        public int IntexIndicadorMercadoria { get; set; }

        [Column("UsaRfid")]
        public bool UsaRfid { get; set; }

        /// <summary>
        /// Null until assigned, like every list in this file.
        /// </summary>
        public List<ProdutoCor> ProdutoCores { get; set; }

        public List<BandeiraRede> BandeiraRedes { get; set; }
    }

    public class ProdutoCor
    {
        [Column("CodigoCor")]
        public string CodigoCor { get; set; }

        [Column("DescCor")]
        public string DescCor { get; set; }

        public List<ProdutoSku> ProdutoSkus { get; set; }
    }

    public class ProdutoSku
    {
        [Column("TamanhoGrade")]
        public string TamanhoGrade { get; set; }

        [Column("Posicao")]
        public int? Posicao { get; set; }

        [Column("Inativo")]
        public bool Inativo { get; set; }

        /// <summary>
        /// IdSku has no Column attribute and is nullable, so an unmapped SKU reports null rather
        /// than 0.
        /// </summary>
        public int? IdSku { get; set; }

        public List<ProdutoBarra> ProdutoBarras { get; set; }

        public List<SkuExterno> SkuExternos { get; set; }

        public List<ProdutoRefFornecedor> ProdutoRefFornecedor { get; set; }
    }

    public class ProdutoBarra
    {
        [Column("CodigoBarras")]
        public string CodigoBarras { get; set; }

        /// <summary>
        /// The column CodigoBarraPadrao fills CodBarraPadrao, and TipoCodBarra below fills
        /// TipoCodigoBarra. TipoCodGtin has no mapping and defaults to null.
        /// </summary>
        [Column("CodigoBarraPadrao")]
        public bool CodBarraPadrao { get; set; }

        [Column("Inativo")]
        public bool Inativo { get; set; }

        [Column("TipoCodBarra")]
        public int TipoCodigoBarra { get; set; }

        public int? TipoCodGtin { get; set; }
    }

    public class BandeiraRede
    {
        [Column("RedeLoja")]
        public string RedeLoja { get; set; }

        [Column("DescRedeLoja")]
        public string DescRedeLoja { get; set; }
    }

    public class SkuExterno
    {
        /// <summary>
        /// All of these column names except TamanhoOrigem start in lower case.
        /// </summary>
        [Column("codSkuExterno")]
        public string CodSkuExterno { get; set; }

        [Column("codPadrao")]
        public bool CodPadrao { get; set; }

        [Column("codArtigoOrigem")]
        public string CodArtigoOrigem { get; set; }

        [Column("codCorOrigem")]
        public string CodCorOrigem { get; set; }

        [Column("TamanhoOrigem")]
        public string TamanhoOrigem { get; set; }
    }

    public class ProdutoRefFornecedor
    {
        [Column("DescFornecedor")]
        public string DescFornecedor { get; set; }

        [Column("CodBarraRef")]
        public string CodBarraRef { get; set; }

        [Column("CodBarraFornecedor")]
        public string CodBarraFornecedor { get; set; }

        /// <summary>
        /// FatorConversao is non-nullable, so a row without it reads 0 rather than null.
        /// </summary>
        [Column("FatorConversao")]
        public decimal FatorConversao { get; set; }

        [Column("UnidadeRef")]
        public string UnidadeRef { get; set; }

        [Column("CpfCnpjRef")]
        public string CpfCnpjRef { get; set; }
    }
}
