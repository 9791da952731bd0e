/*
 * Records a request that marks a range of invoice numbers, from NfInicial to NfFinal, as unused
 * for a branch, series and model. It holds the request's protocol, receipt id, justification and
 * error message, and keeps its status twice: as a raw byte and as text.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfInutilizacaoView
{
    public LnfInutilizacaoView() { }

    public DateTime? DataHoraInutilizacao { get; set; }

    public string? IdNfe { get; set; }

    public string? ProtocoloInutilizacao { get; set; }

    public string? IdRecibo { get; set; }

    public int NfFinal { get; set; }

    public int NfInicial { get; set; }

    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    /// <summary>
    /// LxStatusInutilizacao and Status are separate fields; the class keeps no link between the
    /// byte code and the text.
    /// </summary>
    public byte LxStatusInutilizacao { get; set; }

    public string? Justificativa { get; set; }

    public string? MensagemNfeErro { get; set; }

    public string? CodFilial { get; set; }

    public string? IdDocSerie { get; set; }

    public int ModeloNfe { get; set; }

    public string? Status { get; set; }
}
