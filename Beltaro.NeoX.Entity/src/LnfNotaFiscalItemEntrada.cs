/*
 * Holds one item row that belongs to an LnfNotaFiscalEntrada through the required
 * IdNotaFiscalEntrada. It carries scalar columns, key values (mostly nullable) and references to
 * the types those keys point at. Rows such as LnfNotaFiscalItemEntradaImposto,
 * LnfNotaFiscalItemRastro and LnfNotaFiscalLog hang off it as collections, while
 * LnfNotaFiscalItemEntradaVeiculo is a single optional reference. The constructor fills every
 * collection, so callers can add or enumerate without null checks.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_ENTRADA.
    /// </summary>
    public partial class LnfNotaFiscalItemEntrada
    {
        /// <summary>
        /// Gives each of the eleven collections its own empty HashSet. A HashSet compares entries
        /// with Equals, so adding the same instance twice keeps one entry.
        /// </summary>
        public LnfNotaFiscalItemEntrada()
        {
            LnfNotaFiscalItemEntradaAdicaoItems = new HashSet<LnfNotaFiscalItemEntradaAdicaoItem>();
            LnfNotaFiscalItemEntradaImpostos = new HashSet<LnfNotaFiscalItemEntradaImposto>();
            LnfNotaFiscalItemEntradaRomaneios = new HashSet<LnfNotaFiscalItemEntradaRomaneio>();
            LnfNotaFiscalItemRastros = new HashSet<LnfNotaFiscalItemRastro>();
            LnfNotaFiscalItemRateios = new HashSet<LnfNotaFiscalItemRateio>();
            // Two sets hold LnfNotaFiscalItemRelacionado rows. That type has two references to
            // this class, IdNotaFiscalItemEntradaNavigation and
            // IdNotaFiscalItemEntradaRelacionadaNavigation, so keep each set matched to one of
            // them when changing either side.
            LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas = new HashSet<LnfNotaFiscalItemRelacionado>();
            LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradaRelacionadas = new HashSet<LnfNotaFiscalItemRelacionado>();
            LnfNotaFiscalLogs = new HashSet<LnfNotaFiscalLog>();
            LnfNotaFiscalSaldoRetornars = new HashSet<LnfNotaFiscalSaldoRetornar>();
            LnfNotaFiscalStSaldoEntrada = new HashSet<LnfNotaFiscalStSaldoEntrada>();
            LnfNotaFiscalStSaldos = new HashSet<LnfNotaFiscalStSaldo>();
        }

        /// <summary>
        /// A long, the same type used by the IdNotaFiscalItemEntrada columns of the child rows, so
        /// a change of type must be made on both sides.
        /// </summary>
        public long IdNotaFiscalItemEntrada { get; set; }
        public string CfopSaidaRecebimento { get; set; }
        public string CnpjFabricante { get; set; }
        public string CodItemFiscal { get; set; }
        public string CodigoBeneficioFiscalUf { get; set; }
        public string DescItemFiscal { get; set; }
        public string DescRefFornecedor { get; set; }
        /// <summary>
        /// ExIdItemFiscal and IdItemFiscal are separate nullable keys, and the class has two
        /// matching PrdItemFiscal references, PrdExItemFiscal and PrdItemFiscal.
        /// </summary>
        public int? ExIdItemFiscal { get; set; }
        public int? ExIdLgePedidoItem { get; set; }
        public int? ExIdBeltaroPedidoItem { get; set; }
        public string Gtin { get; set; }
        public int? IdCest { get; set; }
        public short? IdCfopEntrada { get; set; }
        public short? IdClassifFiscal { get; set; }
        public int? IdClassifFiscalServicoMun { get; set; }
        public int? IdCodigoBeneficioFiscal { get; set; }
        /// <summary>
        /// Nullable here, while LnfNotaFiscalItemSaida declares IdFinalidadeItem,
        /// IdOperacaoFinalidade, IdOrigemMercadoria and IdUnidadeMedida as required.
        /// </summary>
        public short? IdFinalidadeItem { get; set; }
        public int? IdItemFiscal { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// A required long that ties the row to its LnfNotaFiscalEntrada; it reads 0 until
        /// assigned.
        /// </summary>
        public long IdNotaFiscalEntrada { get; set; }
        public int? IdOperacaoFinalidade { get; set; }
        public byte? IdOrigemMercadoria { get; set; }
        public short? IdUnidadeMedida { get; set; }
        /// <summary>
        /// These four flags are non-nullable bools and start as false on a new instance.
        /// </summary>
        public bool IndicaConsumoFinal { get; set; }
        public bool IndicaFinanceiro { get; set; }
        public bool IndicaProducaoEscalaRelevante { get; set; }
        public bool IndicaTotalNf { get; set; }
        public int? ItemSequencia { get; set; }
        public string NumeroPedido { get; set; }
        public string NumeroPedidoItem { get; set; }
        public string NumeroSerie { get; set; }
        public string ObsNotaFiscalItem { get; set; }
        public decimal? PesoBruto { get; set; }
        public decimal? PesoLiquido { get; set; }
        /// <summary>
        /// A required decimal, unlike the nullable amounts below, so it reads 0 rather than null
        /// until set.
        /// </summary>
        public decimal QtdeItem { get; set; }
        public string RefFornecedor { get; set; }
        /// <summary>
        /// The nullable decimals from here to ValorSeguro keep a stored zero apart from no value.
        /// Arithmetic on them yields null if any operand is null; for example, 10m + null gives
        /// null.
        /// </summary>
        public decimal? ValorAcrescimoItem { get; set; }
        public decimal? ValorAcrescimoNf { get; set; }
        public decimal? ValorAdicionalCmGerencial { get; set; }
        public decimal? ValorDescontoItem { get; set; }
        public decimal? ValorDescontoNf { get; set; }
        public decimal? ValorDespesa { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorImpostoAgregado { get; set; }
        public decimal? ValorImpostoApuracao { get; set; }
        public decimal? ValorImpostoCusto { get; set; }
        public decimal? ValorItem { get; set; }
        public decimal? ValorUnitario { get; set; }
        public decimal? ValorItemOriginal { get; set; }
        public decimal? ValorSeguro { get; set; }
        /// <summary>
        /// Both flags default to false, and the two ExIdSku ids that follow are nullable, so the
        /// class does not tie them to the flags.
        /// </summary>
        public bool IndicaConversaoUnidade { get; set; }
        public bool IndicaDeParaSkuFornecedor { get; set; }
        public int? ExIdSkuFornecedor { get; set; }
        public int? ExIdSkuFornecedorConversao { get; set; }

        /// <summary>
        /// Navigation references are virtual, so a subclass can override them. Each is null on a
        /// new instance, because the constructor fills only the collections.
        /// </summary>
        public virtual LcfCodEspecificadorSt LcfCodEspecificadorSt { get; set; }
        public virtual LcfCodigoFiscalOperacao LcfCfop { get; set; }
        public virtual LcfClassificacaoFiscal LcfClassifFiscal { get; set; }
        public virtual LcfClassificacaoServico LcfClassifFiscalServico { get; set; }
        public virtual LcfFinalidade LcfFinalidadeItem { get; set; }
        public virtual PrdItemFiscal PrdItemFiscal { get; set; }
        public virtual LnfNotaFiscalEntrada LnfNotaFiscalEntrada { get; set; }
        public virtual LcfOperacaoFinalidade LcfOperacaoFinalidade { get; set; }
        public virtual LcfOrigemMercadoria LcfOrigemMercadoria { get; set; }
        public virtual TbcUnidadeMedida TbcUnidadeMedida { get; set; }
        /// <summary>
        /// The second PrdItemFiscal reference; with PrdItemFiscal above, an item can point at two
        /// different PrdItemFiscal rows at once.
        /// </summary>
        public virtual PrdItemFiscal PrdExItemFiscal { get; set; }
        public virtual VwLdcLojaNotaFiscalReferenciadaItem VwLdcLojaNotaFiscalReferenciadaItem { get; set; }

        public virtual ICollection<LnfNotaFiscalItemEntradaAdicaoItem> LnfNotaFiscalItemEntradaAdicaoItems { get; set; }
        public virtual ICollection<LnfNotaFiscalItemEntradaImposto> LnfNotaFiscalItemEntradaImpostos { get; set; }
        public virtual ICollection<LnfNotaFiscalItemEntradaRomaneio> LnfNotaFiscalItemEntradaRomaneios { get; set; }
        /// <summary>
        /// A single reference rather than a collection, so at most one
        /// LnfNotaFiscalItemEntradaVeiculo can be reached from an item.
        /// </summary>
        public virtual LnfNotaFiscalItemEntradaVeiculo LnfNotaFiscalItemEntradaVeiculo { get; set; }
        public virtual ICollection<LnfNotaFiscalItemRastro> LnfNotaFiscalItemRastros { get; set; }
        public virtual ICollection<LnfNotaFiscalItemRateio> LnfNotaFiscalItemRateios { get; set; }
        public virtual ICollection<LnfNotaFiscalItemRelacionado> LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradas { get; set; }
        public virtual ICollection<LnfNotaFiscalItemRelacionado> LnfNotaFiscalItemRelacionadoIdNotaFiscalItemEntradaRelacionadas { get; set; }
        public virtual ICollection<LnfNotaFiscalLog> LnfNotaFiscalLogs { get; set; }
        public virtual ICollection<LnfNotaFiscalSaldoRetornar> LnfNotaFiscalSaldoRetornars { get; set; }
        public virtual ICollection<LnfNotaFiscalStSaldoEntrada> LnfNotaFiscalStSaldoEntrada { get; set; }
        public virtual ICollection<LnfNotaFiscalStSaldo> LnfNotaFiscalStSaldos { get; set; }
    }
}
