/*
 * Carries the data for registering one product: flat product, fiscal and category fields on
 * AddProdutoCommand, plus a tree of SKU data beneath it. The tree starts at SkuDefinicaoCores,
 * with one entry per first-definition value (Definicao1/Valor1). Each entry holds its SKUProdutos,
 * one per second-definition value (Definicao2/Valor2), and each SkuProduto holds its external
 * codes and barcodes, with supplier references hanging off each barcode. BandeiraRedes lists the
 * store networks separately. Every type here holds auto-properties only, so nothing is filled in,
 * defaulted or checked by these classes.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Domain.Abstraction.Commands
{
    public class AddProdutoCommand
    {
        public int IdBeltaro { get; set; }
        public int IdMelraviaFiltro { get; set; }
        public int IdStatus { get; set; }
        public string CodArtigo { get; set; }
        public string DescArtigo { get; set; }
        public string DescricaoNf { get; set; }
        public string RefMarcaFabricante { get; set; }
        public string LxIndicadorMercadoria { get; set; }
        public int LxCodigoItemFiscal { get; set; }
        /// <summary>
        /// DataCadastro and DataAtualizacao are non-nullable, so a command built without them
        /// carries DateTime.MinValue rather than null.
        /// </summary>
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// Nullable byte: null means no decimal count was sent, while 0 is a real value; a set
        /// value lies in 0 to 255.
        /// </summary>
        public byte? NumeroDecimais { get; set; }
        public bool VariaPrecoSku { get; set; }
        public bool CtrlEstoque { get; set; }
        public decimal Peso { get; set; }
        public string ObsArtigo { get; set; }
        public bool Inativo { get; set; }
        public DateTime DataAtualizacao { get; set; }
        public int? IdMarcaFabricanteAtributo { get; set; }
        public string IntexUnidadeMedida { get; set; }
        public string DescStatusArtigo { get; set; }
        public int IntexStatusArtigo { get; set; }
        public string IntexCodStatusProduto { get; set; }
        public string IntexCodBandeiraRede { get; set; }
        public string IntexGrade { get; set; }
        public byte? IdCodOrigemMercadoria { get; set; }
        public string IntexCodCest { get; set; }
        public string ClassifFiscal { get; set; }
        public short? IdFinalidade { get; set; }
        public int ValorParametro { get; set; }
        public string CodGrupoProduto { get; set; }
        public string GrupoProduto { get; set; }
        public string CodSubgrupoProduto { get; set; }
        public string SubgrupoProduto { get; set; }
        public string Colecao { get; set; }
        public string DescColecao { get; set; }
        public string CodLinha { get; set; }
        public string Linha { get; set; }
        public string CodGriffe { get; set; }
        public string Griffe { get; set; }
        public string CodCategoria { get; set; }
        public string CategoriaProduto { get; set; }
        public string CodSubcategoria { get; set; }
        public string SubCategoria { get; set; }
        public string CodTipoProduto { get; set; }
        public string TipoProduto { get; set; }
        public int IntexIndicadorMercadoria { get; set; }
        public bool UsaRfid { get; set; }
        /// <summary>
        /// Neither list is created by the class, so on a new command both SkuDefinicaoCores and
        /// BandeiraRedes are null until a list is assigned.
        /// </summary>
        public List<SkuDefinicaoCor> SkuDefinicaoCores { get; set; }
        public List<BandeiraRede> BandeiraRedes { get; set; }
    }

    public class SkuProduto
    {
        public string CodSku { get; set; }
        public string Definicao2 { get; set; }
        public string Valor2 { get; set; }
        public string DescricaoValor2 { get; set; }
        public int Posicao { get; set; }
        public int? IdSkuEx { get; set; }
        /// <summary>
        /// The ? marks these external codes as allowed to be null under nullable reference
        /// annotations, while SkuCodBarras below has no such mark; the compiler only warns, and
        /// neither list is stopped from being null.
        /// </summary>
        public List<SkuExterno>? SkuExternos { get; set; }
        public List<SkuBarra> SkuCodBarras { get; set; }
    }

    public class BandeiraRede
    {
        public string RedeLoja { get; set; }
        public string DescRedeLoja { get; set; }
    }

    public class SkuDefinicaoCor
    {
        public string Definicao1 { get; set; }
        public string Valor1 { get; set; }
        public string DescricaoValor1 { get; set; }
        public List<SkuProduto> SKUProdutos { get; set; }

    }

    public class SkuBarra
    {
        public string CodSkuBarra { get; set; }
        public string CodigoBarra { get; set; }
        public bool CodigoBarraPadrao { get; set; }
        public bool Inativo { get; set; }
        public int TipoCodBar { get; set; }
        /// <summary>
        /// Supplier references sit under each barcode rather than under the SKU, so one SKU with
        /// two barcodes can carry two separate supplier lists.
        /// </summary>
        public List<PrdSkuFornecedorRef>? PrdSkuFornecedores { get; set; }
    }

    public class SkuExterno
    {
        public int IdSkuExterno { get; set; }
        public int IdSku { get; set; }
        public string CodSkuExterno { get; set; }
        public bool CodPadrao { get; set; }
        public string CodArtigoOrigem { get; set; }
        public string CodCorOrigem { get; set; }
        public string TamanhoOrigem { get; set; }
        /// <summary>
        /// CodSkuBase appears here and on PrdSkuFornecedorRef, giving each record a SKU code of its
        /// own besides its place in the nesting.
        /// </summary>
        public string CodSkuBase { get; set; }
    }

    public class PrdSkuFornecedorRef
    {
        public string UnidadeRef { get; set; }
        public string CodBarraRef { get; set; }
        public string RefFornecedor { get; set; }
        public string DescFornecedor { get; set; }
        public short IdUnidadeMedida { get; set; }
        public decimal FatorConversaoFornecedor { get; set; }
        public int? DiasEntrega { get; set; }
        public string ObsFornecedor { get; set; }
        public bool IndicaFornecedorPrincipal { get; set; }
        public bool IndicaFabricante { get; set; }
        public decimal? QtdeMinCompra { get; set; }
        public string CpfCnpjRef { get; set; }
        public string CodSkuBase { get; set; }
    }
}
