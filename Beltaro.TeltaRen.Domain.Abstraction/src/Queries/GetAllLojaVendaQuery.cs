/*
 * Request object carrying one nullable IdAtendimento, null when the caller omits it.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllLojaVendaQuery
{
    public long? IdAtendimento { get; set; }
}
