/*
 * Inbound invoice header. It holds dates, totals, authorization and cancellation data, the number,
 * series and access key, and the payment form as text. Type, purpose, status, freight and presence
 * codes are wrapped in LxEnum. It links the issuer and destination parties, the carrier, the
 * intermediary, the payment condition, the generated XML records, the items and the
 * PrdSkuFornecedorNf rows; each LnfNotaFiscalItemEntradaView holds its own taxes and
 * apportionments.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFicais;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalEntradaView
{
    /// <summary>
    /// Each LxEnum starts at its enum's value 0, and the destination, carrier, XML list and item
    /// list start empty so mappers can fill them in place. The issuer, intermediary and payment
    /// condition are left null, so code that reads their members needs a check.
    /// </summary>
    public LnfNotaFiscalEntradaView()
    {
        LxTipoNotaFiscal = new(default(TipoNotaFiscal));
        LxFinalidadeEmissaoNf = new(default(FinalidadeEmissaoNf));
        LxStatusNfe = new(default(StatusNfe));
        LxModalidadeFrete = new(default(ModalidadeFrete));
        LxIndicadorPresenca = new(default(IndicadorPresenca));
        TbcPfjDestinatario = new();
        TbcTransportadora = new();
        LnfNotaFiscalXmls = new();
        LnfNotaFiscalItemEntradas = new();
    }

    /// <summary>
    /// Filled by its initializer, which runs before the constructor body, so this list also starts
    /// empty.
    /// </summary>
    public List<PrdSkuFornecedorNfView> PrdSkuFornecedorNf { get; set; } = new List<PrdSkuFornecedorNfView>();
    public long IdNotaFiscalEntrada { get; set; }

    /// <summary>
    /// Issuer id kept beside the TbcPfjEmissor object; nothing in this class keeps the two in step.
    /// </summary>
    public int? IdPfjEmissor { get; set; }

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
    /// Stored as given; this class does not derive it from freight, insurance, expense, surcharge
    /// or discount.
    /// </summary>
    public decimal? ValorTotalNf { get; set; }

    public decimal? ValorDespesa { get; set; }

    public string? ProtocoloAutorizacao { get; set; }

    public string? ProtocoloCancelamento { get; set; }

    public DateTime? DataHoraCancelamento { get; set; }

    public string? MotivoCancelamento { get; set; }

    public string? ObsNotaFiscal { get; set; }

    public string? NfDanfeChave { get; set; }

    public long? NfNumero { get; set; }

    public string? NfSerie { get; set; }

    /// <summary>
    /// Raw short rather than an LxEnum, so no member-name lookup is available for it.
    /// </summary>
    public short? LxIndicadorIntermediador { get; set; }

    public int NumeroRomaneio { get; set; }

    public string? EcfChaveNfeLoja { get; set; }

    public string? ObsNotaFiscalFisco { get; set; }

    /// <summary>
    /// Payment form is a free nullable string, unlike the LxEnum-wrapped codes below it.
    /// </summary>
    public string? LxFormaPagamentoNfe { get; set; }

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

    public List<LnfNotaFiscalItemEntradaView> LnfNotaFiscalItemEntradas { get; set; }

    public LnfCondicaoPagamentoView CondicaoPagamento { get; set; }
}
