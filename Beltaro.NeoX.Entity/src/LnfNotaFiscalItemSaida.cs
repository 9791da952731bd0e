/*
 * Holds one item row that belongs to an LnfNotaFiscalSaida through the required IdNotaFiscalSaida.
 * It carries scalar columns, key values and references to the types those keys point at. Child
 * rows hang off it as collections, and LnfNotaFiscalItemSaidaVeiculo is a single optional
 * reference. The constructor fills each collection with an empty HashSet, so callers can add or
 * enumerate at once.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity
{
    /// <summary>
    /// Row of LX_LNF.LNF_NOTA_FISCAL_ITEM_SAIDA.
    /// </summary>
    public partial class LnfNotaFiscalItemSaida
    {
        /// <summary>
        /// Gives each of the ten collections its own empty HashSet; a later assignment may replace
        /// any of them.
        /// </summary>
        public LnfNotaFiscalItemSaida()
        {
            LnfNotaFiscalItemRastros = new HashSet<LnfNotaFiscalItemRastro>();
            LnfNotaFiscalItemRateios = new HashSet<LnfNotaFiscalItemRateio>();
            // Both sets hold LnfNotaFiscalItemRelacionado, which has two references to this class,
            // so keep each set matched to one of them.
            LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidas = new HashSet<LnfNotaFiscalItemRelacionado>();
            LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas = new HashSet<LnfNotaFiscalItemRelacionado>();
            // Two collections of different types: LnfNotaFiscalItemSaidaImpostoDev rows point back
            // by a required long key, and LnfNotaFiscalItemSaidaImposto rows by a nullable one.
            LnfNotaFiscalItemSaidaImpostoDevs = new HashSet<LnfNotaFiscalItemSaidaImpostoDev>();
            LnfNotaFiscalItemSaidaImpostos = new HashSet<LnfNotaFiscalItemSaidaImposto>();
            LnfNotaFiscalItemSaidaRomaneios = new HashSet<LnfNotaFiscalItemSaidaRomaneio>();
            LnfNotaFiscalLogs = new HashSet<LnfNotaFiscalLog>();
            LnfNotaFiscalSaldoRetornars = new HashSet<LnfNotaFiscalSaldoRetornar>();
            LnfNotaFiscalStMovs = new HashSet<LnfNotaFiscalStMov>();
        }

        public long IdNotaFiscalItemSaida { get; set; }
        public string CnpjFabricante { get; set; }
        public string CodItemFiscal { get; set; }
        public string CodigoBeneficioFiscalUf { get; set; }
        public string DescItemFiscal { get; set; }
        public int? ExIdItemFiscal { get; set; }
        public string Gtin { get; set; }
        public int? IdCest { get; set; }
        public short? IdCfop { get; set; }
        public short? IdClassifFiscal { get; set; }
        public int? IdClassifFiscalServicoMun { get; set; }
        public int? IdCodigoBeneficioFiscal { get; set; }
        /// <summary>
        /// IdFinalidadeItem, IdOperacaoFinalidade, IdOrigemMercadoria and IdUnidadeMedida are
        /// required here and read 0 until set, unlike their nullable counterparts on
        /// LnfNotaFiscalItemEntrada.
        /// </summary>
        public short IdFinalidadeItem { get; set; }
        public int? IdItemFiscal { get; set; }
        public int IdBeltaro { get; set; }
        /// <summary>
        /// A required long that ties the row to its LnfNotaFiscalSaida.
        /// </summary>
        public long IdNotaFiscalSaida { get; set; }
        public int IdOperacaoFinalidade { get; set; }
        public byte IdOrigemMercadoria { get; set; }
        public short IdUnidadeMedida { get; set; }
        public bool IndicaConsumoFinal { get; set; }
        public bool IndicaFinanceiro { get; set; }
        public bool IndicaProducaoEscalaRelevante { get; set; }
        public bool IndicaTotalNf { get; set; }
        public int? ItemSequencia { get; set; }
        public string NumeroSerie { get; set; }
        public string ObsNotaFiscalItem { get; set; }
        public decimal? PesoBruto { get; set; }
        public decimal? PesoLiquido { get; set; }
        public decimal QtdeItem { get; set; }
        /// <summary>
        /// Nullable amounts: lifted arithmetic on them gives null when any operand is null; for
        /// example, 5m + null is null.
        /// </summary>
        public decimal? ValorAcrescimoItem { get; set; }
        public decimal? ValorAcrescimoNf { get; set; }
        /// <summary>
        /// LnfNotaFiscalItemEntrada declares ValorImpostoCusto and not ValorCusto, so code shared
        /// between the two item types cannot read this field by one name.
        /// </summary>
        public decimal? ValorCusto { get; set; }
        public decimal? ValorDescontoItem { get; set; }
        public decimal? ValorDescontoNf { get; set; }
        public decimal? ValorDespesa { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorImpostoAgregado { get; set; }
        public decimal? ValorImpostoApuracao { get; set; }
        public decimal? ValorItem { get; set; }
        public decimal? ValorUnitario { get; set; }
        public decimal? ValorItemOriginal { get; set; }
        public decimal? ValorSeguro { get; set; }

        public virtual LcfCodEspecificadorSt LcfCodEspecificadorSt { get; set; }
        public virtual LcfCodigoFiscalOperacao LcfCfop { get; set; }
        public virtual LcfClassificacaoFiscal LcfClassifFiscal { get; set; }
        public virtual LcfClassificacaoServico LcfClassifFiscalServico { get; set; }
        public virtual LcfFinalidade LcfFinalidadeItem { get; set; }
        public virtual PrdItemFiscal PrdItemFiscal { get; set; }
        public virtual LnfNotaFiscalSaida LnfNotaFiscalSaida { get; set; }
        public virtual LcfOperacaoFinalidade LcfOperacaoFinalidade { get; set; }
        public virtual LcfOrigemMercadoria LcfOrigemMercadoria { get; set; }
        public virtual TbcUnidadeMedida TbcUnidadeMedida { get; set; }
        /// <summary>
        /// The second PrdItemFiscal reference next to PrdItemFiscal, so an item can refer to two
        /// different rows at once.
        /// </summary>
        public virtual PrdItemFiscal PrdExItemFiscal { get; set; }

        public virtual ICollection<LnfNotaFiscalItemRastro> LnfNotaFiscalItemRastros { get; set; }
        public virtual ICollection<LnfNotaFiscalItemRateio> LnfNotaFiscalItemRateios { get; set; }
        public virtual ICollection<LnfNotaFiscalItemRelacionado> LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidas { get; set; }
        public virtual ICollection<LnfNotaFiscalItemRelacionado> LnfNotaFiscalItemRelacionadoIdNotaFiscalItemSaidaRelacionadas { get; set; }
        public virtual ICollection<LnfNotaFiscalItemSaidaImpostoDev> LnfNotaFiscalItemSaidaImpostoDevs { get; set; }
        public virtual ICollection<LnfNotaFiscalItemSaidaImposto> LnfNotaFiscalItemSaidaImpostos { get; set; }
        public virtual ICollection<LnfNotaFiscalItemSaidaRomaneio> LnfNotaFiscalItemSaidaRomaneios { get; set; }
        /// <summary>
        /// A single reference, so at most one LnfNotaFiscalItemSaidaVeiculo can be reached from the
        /// item.
        /// </summary>
        public virtual LnfNotaFiscalItemSaidaVeiculo LnfNotaFiscalItemSaidaVeiculo { get; set; }
        public virtual ICollection<LnfNotaFiscalLog> LnfNotaFiscalLogs { get; set; }
        public virtual ICollection<LnfNotaFiscalSaldoRetornar> LnfNotaFiscalSaldoRetornars { get; set; }
        /// <summary>
        /// LnfNotaFiscalStMov appears only on this item type, while LnfNotaFiscalItemEntrada
        /// carries the two StSaldo collections instead.
        /// </summary>
        public virtual ICollection<LnfNotaFiscalStMov> LnfNotaFiscalStMovs { get; set; }
    }
}
