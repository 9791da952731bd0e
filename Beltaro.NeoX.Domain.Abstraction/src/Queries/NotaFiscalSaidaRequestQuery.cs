/*
 * The optional id of one outbound note.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class NotaFiscalSaidaRequestQuery
{
    public long? IdNotaFiscalSaida { get; set; }
}
