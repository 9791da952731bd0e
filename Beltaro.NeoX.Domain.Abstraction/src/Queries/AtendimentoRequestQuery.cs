/*
 * Attendance filter whose criteria are all optional: attendance id, fiscal-document id, attendance
 * number, and a start and end time.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class AtendimentoRequestQuery
{
    public long? IdAtendimento { get; set; }
    public long? IdAtendimentoDocFiscal { get; set; }
    public string? NumeroAtendimento { get; set; }
    public DateTime? DataHoraInicio { get; set; }
    public DateTime? DataHoraFim { get; set; }
}
