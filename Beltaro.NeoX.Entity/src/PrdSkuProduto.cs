/*
 * Describes one SKU and is the hub that most entities here point to. It carries identity, fiscal,
 * purchase, weight and size columns, references to the rows it depends on, and many collections of
 * rows that depend on it. The constructor fills every collection with an empty HashSet, so code
 * can add children to a new SKU without null checks. Each entity in this document that references
 * PrdSkuProduto appears in one of these collections, or in the single PrdSkuNve reference. Where a
 * child refers to the SKU twice, two separate collections hold it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_PRD.PRD_SKU_PRODUTO.
    /// </summary>
    public partial class PrdSkuProduto
    {
        /// <summary>
        /// All 40 collection properties get an empty HashSet here. The PrdSkuConversao and
        /// PrdSkuNve references and the object references stay null until assigned. A HashSet skips
        /// an item equal to one it already holds, so adding the same child instance twice leaves a
        /// single entry. The setters are public, so code can later replace any collection,
        /// including with null.
        /// </summary>
        public PrdSkuProduto()
        {
            LgePedidoItems = new HashSet<LgePedidoItem>();
            PrdSkuExterno = new HashSet<PrdSkuExterno>();
            CrmCargaLojaVendaItems = new HashSet<CrmCargaLojaVendaItem>();
            LjvAtendimentoItemIdSku = new HashSet<LjvAtendimentoItem>();
            LjvAtendimentoItemIdSkuSolicitado = new HashSet<LjvAtendimentoItem>();
            LjvComissaoRegraProdutos = new HashSet<LjvComissaoRegraProduto>();
            LjvIntegracaoFiscals = new HashSet<LjvIntegracaoFiscal>();
            LjvPedidoItems = new HashSet<LjvPedidoItem>();
            LjvRegraFiscalSkus = new HashSet<LjvRegraFiscalSku>();
            LnfCondicaoPagamentoFiltros = new HashSet<LnfCondicaoPagamentoFiltro>();
            PrdItemFiscalSkus = new HashSet<PrdItemFiscalSku>();
            PrdSkuCests = new HashSet<PrdSkuCest>();
            PrdSkuCodigoBarras = new HashSet<PrdSkuCodigoBarra>();
            PrdSkuCoordenados = new HashSet<PrdSkuCoordenado>();
            PrdSkuEmbalagems = new HashSet<PrdSkuEmbalagem>();
            PrdSkuEpcs = new HashSet<PrdSkuEpc>();
            PrdSkuFilials = new HashSet<PrdSkuFilial>();
            PrdSkuFornecedores = new HashSet<PrdSkuFornecedor>();
            PrdSkuLimiteDescontos = new HashSet<PrdSkuLimiteDesconto>();
            // These two pairs follow the two PrdSkuProduto references that PrdSkuPrecoHistorico
            // and PrdSkuPreco each carry, IdSkuNavigation and IdSkuMenorNavigation, with one
            // collection per reference.
            PrdSkuPrecoHistoricoIdSkus = new HashSet<PrdSkuPrecoHistorico>();
            PrdSkuPrecoHistoricoSkuMenor = new HashSet<PrdSkuPrecoHistorico>();
            PrdSkuPrecoIdSkus = new HashSet<PrdSkuPreco>();
            PrdSkuPrecoIdSkuMenores = new HashSet<PrdSkuPreco>();
            // The same pattern holds for PrdSkuRemarcacao's IdSkuNavigation and
            // IdSkuMenorNavigation, and for PrdSkuVendaSugestao's IdSkuSugeridoNavigation and
            // IdSkuVendaNavigation.
            PrdSkuRemarcacaoIdSkus = new HashSet<PrdSkuRemarcacao>();
            PrdSkuRemarcacaoSkuMenores = new HashSet<PrdSkuRemarcacao>();
            PrdSkuVendaSugestaoSkuSugeridos = new HashSet<PrdSkuVendaSugestao>();
            PrdSkuVendaSugestaoIdSkuVendas = new HashSet<PrdSkuVendaSugestao>();
            StkColetaItems = new HashSet<StkColetaItem>();
            StkCustos = new HashSet<StkCusto>();
            StkLojaSortimentoFiltroSkus = new HashSet<StkLojaSortimentoFiltroSku>();
            StkLojaSortimentoSkus = new HashSet<StkLojaSortimentoSku>();
            StkMovSkuIntegracaoLogs = new HashSet<StkMovSkuIntegracaoLog>();
            StkMovSkuIntegracaos = new HashSet<StkMovSkuIntegracao>();
            StkNumeroSeries = new HashSet<StkNumeroSerie>();
            StkRomaneioAjusteIntegracaoItems = new HashSet<StkRomaneioAjusteIntegracaoItem>();
            StkRomaneioAjusteItems = new HashSet<StkRomaneioAjusteItem>();
            StkRomaneioConferencia = new HashSet<StkRomaneioConferencium>();
            StkRomaneioItems = new HashSet<StkRomaneioItem>();
            StkSaldoSkus = new HashSet<StkSaldoSku>();
            TbcUnidadeMedidaConversaos = new HashSet<TbcUnidadeMedidaConversao>();
        }

        public int IdSku { get; set; }
        public string CodItemFiscal { get; set; }
        public string CodSku { get; set; }
        public string DescItemFiscal { get; set; }
        public string DescSku { get; set; }
        /// <summary>
        /// The three Desmembra columns are separate nullable ints, so each may be absent on its
        /// own; UsaRfid, placed among them, is a plain bool and reads false unless set.
        /// </summary>
        public int? DesmembraItemEstoque { get; set; }
        public bool UsaRfid { get; set; }
        public int? DesmembraItemFiscal { get; set; }
        public int? DesmembraItemVenda { get; set; }
        public int? ExIdItemFiscal { get; set; }
        public int? IdAgrupadorRegraPrd { get; set; }
        public int? IdArtigo { get; set; }
        public int? IdCest { get; set; }
        /// <summary>
        /// Id widths differ by column: IdClassifFiscal and IdFinalidade are short?,
        /// IdCodOrigemMercadoria is byte? (0 to 255), and the other ids are int?, so a value
        /// assigned from elsewhere must fit the declared type.
        /// </summary>
        public short? IdClassifFiscal { get; set; }
        public byte? IdCodOrigemMercadoria { get; set; }
        public short? IdFinalidade { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Four numbered variant slots and a horizontal slot each hold an optional id, and five
        /// PrdArtigoVarianteValor references with matching names appear further down.
        /// </summary>
        public int? IdPrdVarianteValor01 { get; set; }
        public int? IdPrdVarianteValor02 { get; set; }
        public int? IdPrdVarianteValor03 { get; set; }
        public int? IdPrdVarianteValor04 { get; set; }
        public int? IdPrdVarianteValorHorizontal { get; set; }
        /// <summary>
        /// Inativo, IndicaNumeroSerie, IndicaSkuCompra and IndicaSkuVenda are plain bools, so a SKU
        /// built in code starts with all four false unless set.
        /// </summary>
        public bool Inativo { get; set; }
        public bool IndicaNumeroSerie { get; set; }
        public bool IndicaSkuCompra { get; set; }
        public bool IndicaSkuVenda { get; set; }
        public byte? LxEmbalagem { get; set; }
        /// <summary>
        /// Purchase and unit quantities are non-nullable decimals, so a SKU created without them
        /// holds 0 for each, MultiploUnidade included.
        /// </summary>
        public decimal MultiploUnidade { get; set; }
        public string ObsSku { get; set; }
        public short? OrdemVisualizacao { get; set; }
        public decimal PesoBruto { get; set; }
        public decimal PesoLiquido { get; set; }
        public decimal QtdeLoteEconomicoCompra { get; set; }
        public decimal QtdeMinCompra { get; set; }
        public decimal QtdeMultiploCompra { get; set; }
        public string RefMarcaFabricante { get; set; }
        /// <summary>
        /// The weights above and these four dimensions are decimal rather than decimal?, so this
        /// type cannot hold an unknown size as null; an unset value reads 0.
        /// </summary>
        public decimal Altura { get; set; }
        public decimal Comprimento { get; set; }
        public decimal Espessura { get; set; }
        public decimal Largura { get; set; }
        public int? IdSkuEx { get; set; }

        /// <summary>
        /// Unlike most references elsewhere here, these have names without the Navigation suffix;
        /// each is null until assigned.
        /// </summary>
        public virtual LcfAgrupadorRegra LcfAgrupadorRegraPrd { get; set; }
        public virtual PrdArtigo PrdArtigo { get; set; }
        public virtual LcfCodEspecificadorSt LcfCest { get; set; }
        public virtual LcfClassificacaoFiscal LcfClassifFiscal { get; set; }
        public virtual LcfOrigemMercadoria LcfOrigemMercadoria { get; set; }
        public virtual LcfFinalidade LcfFinalidade { get; set; }
        public virtual PrdArtigoVarianteValor PrdVarianteValor01 { get; set; }
        public virtual PrdArtigoVarianteValor PrdVarianteValor02 { get; set; }
        public virtual PrdArtigoVarianteValor PrdVarianteValor03 { get; set; }
        public virtual PrdArtigoVarianteValor PrdVarianteValor04 { get; set; }
        public virtual PrdArtigoVarianteValor PrdVarianteValorHorizontal { get; set; }

        public virtual ICollection<LgePedidoItem> LgePedidoItems { get; set; }
        public virtual ICollection<PrdSkuExterno> PrdSkuExterno { get; set; }
        public virtual ICollection<CrmCargaLojaVendaItem> CrmCargaLojaVendaItems { get; set; }
        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItemIdSku { get; set; }
        public virtual ICollection<LjvAtendimentoItem> LjvAtendimentoItemIdSkuSolicitado { get; set; }
        public virtual ICollection<LjvComissaoRegraProduto> LjvComissaoRegraProdutos { get; set; }
        public virtual ICollection<LjvIntegracaoFiscal> LjvIntegracaoFiscals { get; set; }
        public virtual ICollection<LjvPedidoItem> LjvPedidoItems { get; set; }
        public virtual ICollection<LjvRegraFiscalSku> LjvRegraFiscalSkus { get; set; }
        public virtual ICollection<LnfCondicaoPagamentoFiltro> LnfCondicaoPagamentoFiltros { get; set; }
        public virtual ICollection<PrdItemFiscalSku> PrdItemFiscalSkus { get; set; }
        public virtual ICollection<PrdSkuCest> PrdSkuCests { get; set; }
        public virtual ICollection<PrdSkuCodigoBarra> PrdSkuCodigoBarras { get; set; }
        /// <summary>
        /// A single reference among the collections, so the constructor does not set it and it
        /// stays null until assigned.
        /// </summary>
        public virtual PrdSkuConversao PrdSkuConversao { get; set; }
        public virtual ICollection<PrdSkuCoordenado> PrdSkuCoordenados { get; set; }
        public virtual ICollection<PrdSkuEmbalagem> PrdSkuEmbalagems { get; set; }
        public virtual ICollection<PrdSkuEpc> PrdSkuEpcs { get; set; }
        public virtual ICollection<PrdSkuFilial> PrdSkuFilials { get; set; }
        public virtual ICollection<PrdSkuFornecedor> PrdSkuFornecedores { get; set; }
        public virtual ICollection<PrdSkuLimiteDesconto> PrdSkuLimiteDescontos { get; set; }
        /// <summary>
        /// Also a single reference; PrdSkuNve carries IdSku and IdSkuNavigation back to this SKU.
        /// </summary>
        public virtual PrdSkuNve PrdSkuNve { get; set; }
        public virtual ICollection<PrdSkuPrecoHistorico> PrdSkuPrecoHistoricoIdSkus { get; set; }
        public virtual ICollection<PrdSkuPrecoHistorico> PrdSkuPrecoHistoricoSkuMenor { get; set; }
        public virtual ICollection<PrdSkuPreco> PrdSkuPrecoIdSkus { get; set; }
        public virtual ICollection<PrdSkuPreco> PrdSkuPrecoIdSkuMenores { get; set; }
        public virtual ICollection<PrdSkuRemarcacao> PrdSkuRemarcacaoIdSkus { get; set; }
        public virtual ICollection<PrdSkuRemarcacao> PrdSkuRemarcacaoSkuMenores { get; set; }
        public virtual ICollection<PrdSkuVendaSugestao> PrdSkuVendaSugestaoSkuSugeridos { get; set; }
        public virtual ICollection<PrdSkuVendaSugestao> PrdSkuVendaSugestaoIdSkuVendas { get; set; }
        public virtual ICollection<StkColetaItem> StkColetaItems { get; set; }
        public virtual ICollection<StkCusto> StkCustos { get; set; }
        public virtual ICollection<StkLojaSortimentoFiltroSku> StkLojaSortimentoFiltroSkus { get; set; }
        public virtual ICollection<StkLojaSortimentoSku> StkLojaSortimentoSkus { get; set; }
        public virtual ICollection<StkMovSkuIntegracaoLog> StkMovSkuIntegracaoLogs { get; set; }
        public virtual ICollection<StkMovSkuIntegracao> StkMovSkuIntegracaos { get; set; }
        public virtual ICollection<StkNumeroSerie> StkNumeroSeries { get; set; }
        public virtual ICollection<StkRomaneioAjusteIntegracaoItem> StkRomaneioAjusteIntegracaoItems { get; set; }
        public virtual ICollection<StkRomaneioAjusteItem> StkRomaneioAjusteItems { get; set; }
        public virtual ICollection<StkRomaneioConferencium> StkRomaneioConferencia { get; set; }
        public virtual ICollection<StkRomaneioItem> StkRomaneioItems { get; set; }
        public virtual ICollection<StkSaldoSku> StkSaldoSkus { get; set; }
        public virtual ICollection<TbcUnidadeMedidaConversao> TbcUnidadeMedidaConversaos { get; set; }
    }
}
