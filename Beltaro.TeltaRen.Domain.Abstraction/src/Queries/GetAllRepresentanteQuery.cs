/*
 * Request object carrying only a Representante string, null when not set.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllRepresentanteQuery
{
    public string Representante { get; set; }
}
