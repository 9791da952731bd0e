/*
 * A mutable command object holding a status key string and four integer ids; it has no behaviour
 * or validation of its own.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddChaveNfStatusDomeCommand
{
    public int IdBeltaro { get; set; }

    public string ChaveStatus { get; set; }

    public int IdNotaFiscalEntrada { get; set; }

    public int IdNotaFiscalSaida { get; set; }

    public int IdAtendimentoDocFiscal { get; set; }
}
