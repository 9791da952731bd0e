/*
 * Request object with one ClienteAtacado string, null unless the caller sets it.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllClientesAtacadoQuery
{
    public string ClienteAtacado { get; set; }
}
