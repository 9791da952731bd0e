/*
 * An integration batch query with three int ids, named in lower camel case, unlike the other
 * queries.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class LoteIntegracaoRequestQuery
{
    public int idIntegracao { get; set; }
    public int idBeltaro { get; set; }
    public int idGpcon { get; set; }
}
