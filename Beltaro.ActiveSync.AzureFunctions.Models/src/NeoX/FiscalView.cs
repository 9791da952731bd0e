/*
 * Carries incoming and outgoing notas fiscais with their items, per-item tax rows, rateio rows,
 * XML payloads and payment condition, plus the links between a returned item and its original sale
 * line. An invoice view owns lists of item views, and each item owns its tax and rateio rows.
 * Parties, carrier and intermediary hang off the invoice as nested views. Most money and quantity
 * fields are decimal?, so null marks a value the source did not send, which is distinct from 0,
 * and lifted arithmetic on them gives null as soon as any operand is null.
 */
using System.Text.Json.Serialization;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Enum;
using Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Enumerators;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    /// <summary>
    /// Incoming invoice. It shares most header fields with LnfNotaFiscalSaidaView: number, series,
    /// dates, protocols, status wrappers and parties. It then adds entry-specific totals, rateios,
    /// volumes, cancellation, contingency and vehicle data.
    /// </summary>
    public class LnfNotaFiscalEntradaView
    {
        public long IdNotaFiscalEntrada { get; set; }
        public int? IdOperacaoFinalidade { get; set; }
        public DateTime? DataEntradaSaida { get; set; }
        public DateTime? DataEmissao { get; set; }
        public DateTime? DataHoraAutorizacaoNfe { get; set; }
        public decimal? ValorImpostoAgregado { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorSeguro { get; set; }
        public decimal? ValorAcrescimoNf { get; set; }
        public decimal? ValorDescontoNf { get; set; }
        /// <summary>
        /// Totals are stored, not computed, and summing the nullable parts yields null when any
        /// part is null: ValorFrete 10.00m plus a null ValorSeguro gives null, so a caller who
        /// wants 10.00 must coalesce each part with ?? 0 first.
        /// </summary>
        public decimal? ValorTotalNf { get; set; }
        public decimal? ValorDespesa { get; set; }
        public string? ProtocoloAutorizacao { get; set; }
        public string? ProtocoloCancelamento { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public string? MotivoCancelamento { get; set; }
        public string? ObsNotaFiscal { get; set; }
        public string? NfDanfeChave { get; set; }
        /// <summary>
        /// LnfNotaFiscalImpostoView and LojaNotaFiscalReferenciadaItemView repeat a number/series
        /// pair like this one, as plain values with no object reference back to this view.
        /// </summary>
        public long? NfNumero { get; set; }
        public string? NfSerie { get; set; }
        /// <summary>
        /// Raw short code, while most other Lx-prefixed members on this class are wrapper objects
        /// with Codigo and Descricao.
        /// </summary>
        public short? LxIndicadorIntermediador { get; set; }
        /// <summary>
        /// Non-nullable int, so a missing value reads as 0.
        /// </summary>
        public int NumeroRomaneio { get; set; }
        public string? ObsNotaFiscalFisco { get; set; }
        public bool IndicaNfPropria { get; set; }
        /// <summary>
        /// Nested wrapper, so reading the code needs a null-conditional step first, as in
        /// nota.LxStatusRomaneio?.Codigo.
        /// </summary>
        public LxStatusRomaneio? LxStatusRomaneio { get; set; }
        public string? EcfChaveNfeLoja { get; set; }
        public LxTipoNotaFiscal? LxTipoNotaFiscal { get; set; }
        public LxFinalidadeEmissaoNf? LxFinalidadeEmissaoNf { get; set; }
        public LxStatusNfe? LxStatusNfe { get; set; }
        public LxModalidadeFrete? LxModalidadeFrete { get; set; }
        public LxIndicadorPresenca? LxIndicadorPresenca { get; set; }
        /// <summary>
        /// Declared non-nullable while TbcPfjDestinatario is nullable. It has no initializer, so it
        /// is null until assigned.
        /// </summary>
        public TbcPfjView TbcPfjEmissor { get; set; }
        public TbcPfjView? TbcPfjDestinatario { get; set; }
        public TbcTransportadoraView TbcTransportadora { get; set; }
        public TbcIntermediadorTransacaoView? TbcIntermediadorTransacao { get; set; }
        public List<LnfNotaFiscalXmlView>? LnfNotaFiscalXmls { get; set; }
        public List<LnfNotaFiscalItemEntradaView>? LnfNotaFiscalItemEntradas { get; set; }
        public LnfCondicaoPagamentoView? CondicaoPagamento { get; set; }
        /// <summary>
        /// Starts as an empty list, so callers can enumerate or Add to it without a null check; the
        /// other lists on this class start null.
        /// </summary>
        public List<PrdSkuFornecedorNfView> PrdSkuFornecedorNf { get; set; } = [];
        public string? LxFormaPagamentoNfe { get; set; }
        /// <summary>
        /// The item views carry their own per-item fields (ValorRateioFrete, ValorRateioSeguro,
        /// PorcentagemItemRateio), and nothing here keeps those in step with these invoice-level
        /// amounts.
        /// </summary>
        public decimal? RateioDesconto { get; set; }
        public decimal? RateioEncargo { get; set; }
        public decimal? RateioFrete { get; set; }
        public decimal? RateioSeguro { get; set; }
        public LxCodigoOperacaoFiscalView LxCodigoOperacaoFiscal { get; set; }
        public decimal? VolumePesoBruto { get; set; }
        public decimal? VolumePesoLiquido { get; set; }
        public decimal? QuantidadeCancelada { get; set; }
        public decimal? QuantidadeTotal { get; set; }
        public decimal? ValorAproxTributos { get; set; }
        public decimal? ValorCancelado { get; set; }
        public decimal? ValorImpostoAgregar { get; set; }
        public decimal? Valor { get; set; }
        public decimal? ValorItens { get; set; }
        /// <summary>
        /// From here on, several strings (NumeroSerieNotaFiscal, Transportadora, VeiculoPlaca and
        /// others) lack ? but have no initializer, so each holds null until set.
        /// </summary>
        public string NumeroSerieNotaFiscal { get; set; }
        public string CanalOrigemEntrada { get; set; }
        public DateTime? DataHoraEntrada { get; set; }
        public DateTime? DataEntradaNfe { get; set; }
        public decimal? ValorTotalDespesasAcess { get; set; }
        public decimal? ValorTotalIpi { get; set; }
        public decimal? ValorBaseIcms { get; set; }
        public decimal? ValorTotalIcms { get; set; }
        /// <summary>
        /// Raw byte code kept alongside the LxModalidadeFrete wrapper. Nothing in this class ties
        /// the two together, so they can disagree.
        /// </summary>
        public byte? TipoFrete { get; set; }
        public string Transportadora { get; set; }
        public string ConhecimentoCte { get; set; }
        public string CodigoMoedaEntrada { get; set; }
        public decimal? PesoLiquido { get; set; }
        public decimal? PesoBrutoTotal { get; set; }
        public int? QtdeVolume { get; set; }
        public string VolumeDescricao { get; set; }
        public short? IndicadorAgrupamentoItem { get; set; }
        public decimal? ValorContabilIsento { get; set; }
        public decimal? ValorContabilOutros { get; set; }
        public decimal? ValorINSSRetido { get; set; }
        public int? NumeroConferencia { get; set; }
        public decimal? PorcentagemDesconto { get; set; }
        public bool? DigitarDescontoGeral { get; set; }
        public decimal? ValorExAduaneiro { get; set; }
        public decimal? ValorRateioBruto { get; set; }
        public byte? EntradaPorItem { get; set; }
        public decimal? ValorDescontoBruto { get; set; }
        /// <summary>
        /// Numeric series, stored separately from the string NfSerie and from
        /// NumeroSerieNotaFiscal; each is set on its own.
        /// </summary>
        public int? SerieNotaFiscal { get; set; }
        public bool? IndicadorCancelamentoTotal { get; set; }
        public int? QuantidadeTotalCancelamento { get; set; }
        public decimal? ValorTotalCancelamento { get; set; }
        public bool? IndicadorNotaFiscalComplementar { get; set; }
        public int? SequencialIntegracao { get; set; }
        public DateTime? DataGeracaoNSU { get; set; }
        public short? CodigoMotivoStatus { get; set; }
        public string NumeroRegistroDPEC { get; set; }
        public DateTime? DataRegistroDPEC { get; set; }
        public string CfopCancelamento { get; set; }
        public DateTime? DataContingenciaNfe { get; set; }
        public string JustificativaContigencia { get; set; }
        public string VeiculoPlaca { get; set; }
        public string EstadoPlaca { get; set; }
        public string InformacaoComplementar { get; set; }
        public string MarcaVolumes { get; set; }
        public string NumeroVolumes { get; set; }
        public DateTime? DataHoraEmissao { get; set; }
        /// <summary>
        /// Raw byte kept alongside the LxIndicadorPresenca wrapper; the two are independent fields.
        /// </summary>
        public byte? PresencaComprador { get; set; }
        public int? CnpjInterEmissorFatura { get; set; }
        public string ChaveAcessoNfeRef { get; set; }
        public decimal? ValorConsumidoPromocao { get; set; }
        public decimal? ValorTotalTerceiro { get; set; }
        public decimal? OutrasDespesasAcessorias { get; set; }
    }

    /// <summary>
    /// Outgoing invoice with the same header, party and status fields as the incoming view, plus
    /// volume data. Unlike the incoming view, TbcPfjDestinatario is non-nullable, and the item list
    /// LnfNotaFiscalItemSaidas has neither ? nor an initializer, so it is null until filled.
    /// </summary>
    public class LnfNotaFiscalSaidaView
    {
        public long IdNotaFiscalSaida { get; set; }
        public int? IdOperacaoFinalidade { get; set; }
        public DateTime? DataEntradaSaida { get; set; }
        public DateTime? DataEmissao { get; set; }
        public DateTime? DataHoraAutorizacaoNfe { get; set; }
        public decimal? ValorImpostoAgregado { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorSeguro { get; set; }
        public decimal? ValorAcrescimoNf { get; set; }
        public decimal? ValorDescontoNf { get; set; }
        public decimal? ValorTotalNf { get; set; }
        public string? ProtocoloAutorizacao { get; set; }
        public string? ProtocoloCancelamento { get; set; }
        public DateTime? DataHoraCancelamento { get; set; }
        public string? MotivoCancelamento { get; set; }
        public string? ObsNotaFiscal { get; set; }
        public int? QtdeVolumes { get; set; }
        public string? MarcaVolumes { get; set; }
        public string? EspecieVolumes { get; set; }
        public decimal? PesoBruto { get; set; }
        public string? NfDanfeChave { get; set; }
        /// <summary>
        /// Non-nullable bool, so an absent value reads as false.
        /// </summary>
        public bool IndicaConsumoFinal { get; set; }
        public long? NfNumero { get; set; }
        public string? NfSerie { get; set; }
        public short? LxIndicadorIntermediador { get; set; }
        public int NumeroRomaneio { get; set; }
        public string? ObsNotaFiscalFisco { get; set; }
        public LxStatusRomaneio? LxStatusRomaneio { get; set; }
        public LxTipoNotaFiscal? LxTipoNotaFiscal { get; set; }
        public LxFinalidadeEmissaoNf? LxFinalidadeEmissaoNf { get; set; }
        public LxStatusNfe? LxStatusNfe { get; set; }
        public LxModalidadeFrete? LxModalidadeFrete { get; set; }
        public LxIndicadorPresenca? LxIndicadorPresenca { get; set; }
        public TbcPfjView TbcPfjEmissor { get; set; }
        public TbcPfjView TbcPfjDestinatario { get; set; }
        public TbcTransportadoraView TbcTransportadora { get; set; }
        public TbcIntermediadorTransacaoView? TbcIntermediadorTransacao { get; set; }
        public List<LnfNotaFiscalXmlView>? LnfNotaFiscalXmls { get; set; }
        public List<LnfNotaFiscalItemSaidaView> LnfNotaFiscalItemSaidas { get; set; }
    }

    /// <summary>
    /// One line of an incoming invoice, tied to its header by IdNotaFiscalEntrada. It owns its tax
    /// rows and rateio rows and can point to a referenced store item through
    /// LojaNotaFiscalReferenciadaItem.
    /// </summary>
    public class LnfNotaFiscalItemEntradaView
    {
        public long IdNotaFiscalItemEntrada { get; set; }
        public long IdNotaFiscalEntrada { get; set; }
        /// <summary>
        /// Typed object here but int? on the outgoing item, so shared code cannot read both the
        /// same way. If System.Text.Json fills it, a JSON number arrives as a JsonElement, not as
        /// an int.
        /// </summary>
        public object? ExIdItemFiscal { get; set; }
        public string? CodItemFiscal { get; set; }
        public string? DescItemFiscal { get; set; }
        public string? CodigoBarra { get; set; }
        /// <summary>
        /// Non-nullable decimal, so an absent quantity reads as 0m, indistinguishable from an
        /// explicit zero.
        /// </summary>
        public decimal QtdeItem { get; set; }
        public decimal? ValorItem { get; set; }
        public decimal? ValorDescontoItem { get; set; }
        public decimal? PesoBruto { get; set; }
        public decimal? PesoLiquido { get; set; }
        public decimal? ValorAcrescimoItem { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorSeguro { get; set; }
        public decimal? ValorDespesa { get; set; }
        public int? IdCest { get; set; }
        public int? ItemSequencia { get; set; }
        public LcfCfopView? LcfCfop { get; set; }
        public TbcUnidadeMedidaView? TbcUnidadeMedida { get; set; }
        public LcfClassifFiscalView? LcfClassifFiscal { get; set; }
        public LcfCodEspecificadorStView? LcfCodEspecificadorSt { get; set; }
        public List<LnfNotaFiscalItemRateioView>? LnfNotaFiscalItemRateios { get; set; }
        public List<LnfNotaFiscalItemEntradaImpostosView>? LnfNotaFiscalItemEntradaImpostos { get; set; }
        public LojaNotaFiscalReferenciadaItemView? LojaNotaFiscalReferenciadaItem { get; set; }
        /// <summary>
        /// Unit price held as text, while ValorItem is decimal?. Parsing it needs an explicit
        /// culture, because "10,50" is ten and a half under pt-BR but parses differently under the
        /// invariant culture.
        /// </summary>
        public string PrecoUnitario { get; set; }
        public LcfCsIcmsView LcfCsIcms { get; set; }
        public decimal? ValorMercadoria { get; set; }
        public decimal? ValorTotalNota { get; set; }
        public decimal? ValorEncargos { get; set; }
        public decimal? ValorDescontos { get; set; }
        public decimal? ValorRateioFrete { get; set; }
        public decimal? ValorRateioSeguro { get; set; }
        public decimal? PorcentagemItemRateio { get; set; }
    }

    /// <summary>
    /// JsonInclude lets System.Text.Json assign these through their private setters, so values come
    /// from deserialization or from this class itself, and other code can only read them.
    /// </summary>
    public class LnfNotaFiscalItemRateioView
    {
        [JsonInclude]
        public decimal ValorRateioItem { get; private set; } 
        [JsonInclude]
        public decimal PercentualRateioItem { get; private set; }
    }

    /// <summary>
    /// One line of an outgoing invoice, linked to its header by IdNotaFiscalSaida. Besides the
    /// fields it shares with the incoming item, it adds Desconto, ValorUnitario,
    /// ValorAproximadoImpostos and LcfSitTribIcmsSaida.
    /// </summary>
    public class LnfNotaFiscalItemSaidaView
    {
        public long IdNotaFiscalItemSaida { get; set; }
        public long IdNotaFiscalSaida { get; set; }
        public int? ExIdItemFiscal { get; set; }
        public string? CodItemFiscal { get; set; }
        public string? DescItemFiscal { get; set; }
        public string? CodigoBarra { get; set; }
        public decimal QtdeItem { get; set; }
        public decimal? ValorItem { get; set; }
        public decimal? ValorDescontoItem { get; set; }
        public decimal? PesoBruto { get; set; }
        public decimal? PesoLiquido { get; set; }
        public decimal? ValorAcrescimoItem { get; set; }
        public decimal? ValorFrete { get; set; }
        public decimal? ValorSeguro { get; set; }
        public int? ItemSequencia { get; set; }
        public LcfCfopView? LcfCfop { get; set; }
        public TbcUnidadeMedidaView? TbcUnidadeMedida { get; set; }
        public LcfClassifFiscalView? LcfClassifFiscal { get; set; }
        public List<LnfNotaFiscalItemRateioView>? LnfNotaFiscalItemRateios { get; set; }
        public List<LnfNotaFiscalItemSaidaImpostosView>? LnfNotaFiscalItemSaidaImpostos { get; set; }

        /// <summary>
        /// Desconto, ValorDescontoItem and ValorDescontos are three separate stored values, and
        /// nothing here derives one from another.
        /// </summary>
        public decimal? Desconto { get; set; }
        public decimal? ValorUnitario { get; set; }
        public LcfSitTribIcmsSaidaView LcfSitTribIcmsSaida { get; set; }
        public decimal? ValorAproximadoImpostos { get; set; }
        public decimal? ValorEncargos { get; set; }
        public decimal? ValorDescontos { get; set; }
        public decimal? ValorRateioFrete { get; set; }
        public decimal? ValorRateioSeguro { get; set; }
        public decimal? PorcentagemItemRateio { get; set; }
    }
    
    /// <summary>
    /// One tax row of an incoming item. It holds the declared base, rate and amount, then further
    /// base/rate/amount groups named with Retido or Retencao, Calc and Espelho, all kept side by
    /// side.
    /// </summary>
    public class LnfNotaFiscalItemEntradaImpostosView
    {
        /// <summary>
        /// Nothing recomputes ValorImposto from ValorBaseImposto and Aliquota, so the three values
        /// are taken exactly as received and can disagree.
        /// </summary>
        public decimal? Aliquota { get; set; }
        public decimal? ValorImposto { get; set; }
        public decimal? ValorBaseImposto { get; set; }
        public string? CodSituacaoTributaria { get; set; }
        public LcfImpostoView? LcfImposto { get; set; }
        public LcfImpostoRegraView? IdImpostoRegraNavigation { get; set; }
        public decimal? BaseImpRetido { get; set; }
        public decimal? AliquotaRetencao { get; set; }
        public decimal? ValorRetido { get; set; }
        public decimal? BcImpostoCalc { get; set; }
        public decimal? AlqImpostoCalc { get; set; }
        public decimal? VlrImpostoCalc { get; set; }
        public decimal? BaseImpostoEspelho { get; set; }
        public decimal? AliquotaImpostoEspelho { get; set; }
        public decimal? ValorImpostoEspelho { get; set; }
    }
    
    /// <summary>
    /// Outgoing counterpart of the entry tax row. Instead of the Retido, Calc and Espelho groups,
    /// it has one extra pair: ValorBaseCalc and ValorPercentualImposto.
    /// </summary>
    public class LnfNotaFiscalItemSaidaImpostosView
    {
        public decimal? Aliquota { get; set; }
        public decimal? ValorImposto { get; set; }
        public decimal? ValorBaseImposto { get; set; }
        public string? CodSituacaoTributaria { get; set; }
        public LcfImpostoView? LcfImposto { get; set; }
        public decimal? ValorBaseCalc { get; set; }
        public decimal? ValorPercentualImposto { get; set; }
    }

    public class LnfCondicaoPagamentoView
    {
        /// <summary>
        /// Raw byte code, which reads 0 when absent.
        /// </summary>
        public byte LxTipoCondPagto { get; set; }
        public string? CodigoCondPagto { get; set; }
        public string? DescCondicaoPgto { get; set; }
    }
    
    /// <summary>
    /// Flat tax row keyed by invoice number and series and by IdImposto; it has no nested invoice
    /// or tax object.
    /// </summary>
    public class LnfNotaFiscalImpostoView
    {
        public long? NfNumero { get; set; }
        public string? NfSerie { get; set; }
        public decimal? Aliquota { get; set; }
        public short? IdImposto { get; set; }
        public string? DescImposto { get; set; }
        public decimal? ValorImposto { get; set; }
    } 
    
    /// <summary>
    /// Pairs an access key with generated XML text; an invoice can hold several of these through
    /// its LnfNotaFiscalXmls list.
    /// </summary>
    public class LnfNotaFiscalXmlView
    {
        public string? NfDanfeChave { get; set; }
        public string? XmlGerado { get; set; }
    }
    
    /// <summary>
    /// Points an incoming invoice item (IdNotaFiscalItemEntrada) at a store invoice item,
    /// identified by filial, number, series and print position, plus two access-key strings.
    /// </summary>
    public class LojaNotaFiscalReferenciadaItemView
    {
        public string? CodigoFilial { get; set; }
        public long NfNumero { get; set; }
        public string? SerieNf { get; set; }
        public int ItemImpressao { get; set; }
        public int TipoOrigem { get; set; }
        /// <summary>
        /// Non-nullable long, so a missing value reads as 0.
        /// </summary>
        public long IdAtedimentoDevolucao { get; set; }
        public string? ChaveNfeRef { get; set; }
        public string? ChaveacessoRef { get; set; }
        public string? CodItemFiscal { get; set; }
        public long IdNotaFiscalItemEntrada { get; set; }
    }
    
    /// <summary>
    /// Links one returned item (store, atendimento id, date, item, sequence) to its original sale
    /// line (store, atendimento id, date, sequence). SeqItemOrigem alone is nullable, so the origin
    /// sequence can be unknown while the return sequence always has a value.
    /// </summary>
    public class LojaVendaTrocaOrigemView
    {
        public string? CodLojaDevolucao { get; set; }
        public long IdAtedimentoDevolucao { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so an absent date reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataDevolucao { get; set; }
        public long ItemDevolucao { get; set; }
        public short SeqItemDevolucao { get; set; }
        public string? CodLojaOrigem { get; set; }
        public long IdAtendimentoOrigem { get; set; }
        public DateTime DataAtendimentoOrigem { get; set; }
        public short? SeqItemOrigem { get; set; }
    }

    /// <summary>
    /// Same code-plus-description shape as the Lx wrappers in the registration models.
    /// </summary>
    public class LxFretePagoAPagar
    {
        public FretePagoAPagar Codigo { get; set; }
        public string? Descricao { get; set; }
    }
}
