/*
 * Request type with no properties at all; only its type carries meaning.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetHealthDbQuery
{
}
