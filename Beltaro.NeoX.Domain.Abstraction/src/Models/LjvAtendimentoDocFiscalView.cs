/*
 * Describes a fiscal document issued for an attendance. It holds the series, model, number and
 * access key, along with the authorization, cancellation and voiding timestamps and protocols. It
 * also carries status and freight-mode wrappers and optional links to an inbound or an outbound
 * note. A derived type adds the attendance the document belongs to.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;
using Beltaro.NeoX.Entity;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoDocFiscalView
{
    public LjvAtendimentoDocFiscalView()
    {
        // Status starts at Indefinido and freight at SEM_FRETE. Both wrappers are therefore
        // non-null on any new instance, including the derived type, whose constructor runs this
        // one implicitly.
        LxStatusNf = new LxEnum<StatusNf>(StatusNf.Indefinido);
        LxModalidadeFrete = new LxEnum<FretePagoAPagar>(FretePagoAPagar.SEM_FRETE);
        // The note views are nullable, so having neither an inbound nor an outbound note is a
        // valid state.
        LnfNotaFiscalEntrada = null;
        LnfNotaFiscalSaida = null;
    }

    public string? SerieDocumento { get; set; }
    public bool? IndicaBrinde { get; set; }
    public string? ModeloDocumento { get; set; }
    public long NumeroDocumento { get; set; }
    public long IdAtendimento { get; set; }
    public long IdAtendimentoDocFiscal { get; set; }
    public DateTime? DataHoraAutorizacao { get; set; }
    public DateTime? DataHoraInutilizacao { get; set; }
    public DateTime? DataHoraCancelamento { get; set; }
    public string? ProtocoloAutorizacao { get; set; }
    public string? ProtocoloCancelamento { get; set; }
    public string? ChaveAcesso { get; set; }
    public string? Status { get; set; }
    public long? ExIdNotaFiscal { get; set; }
    public string? ProtocoloInutilizacao { get; set; }
    public int? IdOperacaoFinalidadeNotaFiscal { get; set; }
    public LxEnum<StatusNf> LxStatusNf { get; set; }
    public LxEnum<FretePagoAPagar> LxModalidadeFrete { get; set; }
    public LnfNotaFiscalEntradaView? LnfNotaFiscalEntrada { get; set; }
    public LnfNotaFiscalSaidaView? LnfNotaFiscalSaida { get; set; }
}

public class LjvAtendimentoDocFiscalWithAtendimentoView : LjvAtendimentoDocFiscalView
{
    public LjvAtendimentoDocFiscalWithAtendimentoView(
        LjvAtendimentoDocFiscal ljvAtendimentoDocFiscal,
        List<LnfNotaFiscalEntrada> lnfNotaFiscalEntradas,
        List<LnfNotaFiscalSaida> lnfNotaFiscalSaidas)
    { }

    /// <summary>
    /// Not initialized by any constructor, so it stays null until assigned.
    /// </summary>
    public LjvAtendimentoInDocView LjvAtendimento { get; set; }
}
