/*
 * Outbound invoice header. It holds ids, dates, totals, authorization and cancellation data,
 * volume count, mark, species and gross weight, and the number and series. Type, purpose, status,
 * freight and presence codes are wrapped in LxEnum. It links the issuer, destination, carrier,
 * intermediary, XML records and items, and each LnfNotaFiscalItemSaidaView carries its own taxes
 * and apportionments. The Beltaro.NeoX.Entity import supplies the payment condition type.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalSaidaView
{
    /// <summary>
    /// Sets every LxEnum to its enum's value 0 and creates the destination, carrier, XML list and
    /// item list. The issuer, intermediary and payment condition stay null, so code that reads
    /// their members needs a check.
    /// </summary>
    public LnfNotaFiscalSaidaView()
    {
        LxTipoNotaFiscal = new(default(TipoNotaFiscal));
        LxFinalidadeEmissaoNf = new(default(FinalidadeEmissaoNf));
        LxStatusNfe = new(default(StatusNfe));
        LxModalidadeFrete = new(default(ModalidadeFrete));
        LxIndicadorPresenca = new(default(IndicadorPresenca));
        this.TbcPfjDestinatario = new();
        this.TbcTransportadora = new();
        this.LnfNotaFiscalXmls = new();
        this.LnfNotaFiscalItemSaidas = new();
    }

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

    /// <summary>
    /// Stored as given; the class does not sum items, freight, insurance, surcharge or discount
    /// into it.
    /// </summary>
    public decimal? ValorTotalNf { get; set; }

    public string ProtocoloAutorizacao { get; set; }

    public string ProtocoloCancelamento { get; set; }

    public DateTime? DataHoraCancelamento { get; set; }

    public string MotivoCancelamento { get; set; }

    public string ObsNotaFiscal { get; set; }

    public int? QtdeVolumes { get; set; }

    public string MarcaVolumes { get; set; }

    public string EspecieVolumes { get; set; }

    public decimal? PesoBruto { get; set; }

    public string NfDanfeChave { get; set; }

    /// <summary>
    /// Non-nullable bool, so an unmapped value reads as false rather than unknown.
    /// </summary>
    public bool IndicaConsumoFinal { get; set; }

    public long? NfNumero { get; set; }

    public string NfSerie { get; set; }

    public short? LxIndicadorIntermediador { get; set; }

    /// <summary>
    /// Non-nullable int, so an unset value reads as 0.
    /// </summary>
    public int NumeroRomaneio { get; set; }

    public string ObsNotaFiscalFisco { get; set; }

    public LxEnum<TipoNotaFiscal> LxTipoNotaFiscal { get; set; }

    public LxEnum<FinalidadeEmissaoNf> LxFinalidadeEmissaoNf { get; set; }

    public LxEnum<StatusNfe> LxStatusNfe { get; set; }

    public LxEnum<ModalidadeFrete> LxModalidadeFrete { get; set; }

    public LxEnum<IndicadorPresenca> LxIndicadorPresenca { get; set; }

    public TbcPfjView TbcPfjEmissor { get; set; }

    public TbcPfjView TbcPfjDestinatario { get; set; }

    public TbcTransportadoraView TbcTransportadora { get; set; }

    public TbcIntermediadorTransacaoView TbcIntermediadorTransacao { get; set; }

    public List<LnfNotaFiscalXmlView> LnfNotaFiscalXmls { get; set; }

    public List<LnfNotaFiscalItemSaidaView> LnfNotaFiscalItemSaidas { get; set; }

    /// <summary>
    /// Typed from Beltaro.NeoX.Entity, not a view; the inbound note uses LnfCondicaoPagamentoView
    /// instead.
    /// </summary>
    public virtual LnfCondicaoPagamento CondicaoPagamento { get; set; }
}
