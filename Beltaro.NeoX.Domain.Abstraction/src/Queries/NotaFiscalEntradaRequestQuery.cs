/*
 * The optional id of one inbound note.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class NotaFiscalEntradaRequestQuery
{
    public long? IdNotaFiscalEntrada { get; set; }
}
