/*
 * Carries a TEnviNFe document with its status and send time, linked to an exit or entry invoice
 * id, plus authorization protocol and timestamp.
 */
using Beltaro.NeoX.Domain.Abstraction.Models.NotasFiscais.Xml;

namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddNotaFiscalXmlCommand
{

    public long? IdNotaFiscalSaida { get; set; }

    public long? IdNotaFiscalEntrada { get; set; }

    public short? LxStatusNfe { get; set; }

    public DateTime? DataEnvio { get; set; }

    public TEnviNFe Nota { get; set; } = default!;

    public string ProtocoloAutorizacao { get; set; } = default!;

    public DateTime? DataHoraAutorizacaoNfe { get; set; }

    /// <summary>
    /// The number is nullable, while series and DANFE key are non-null strings that still start
    /// null through default!.
    /// </summary>
    public long? NfNumero { get; set; }

    public string NfSerie { get; set; } = default!;

    public string NfDanfeChave { get; set; } = default!;
}
