/*
 * An empty request type whose primary constructor takes no parameters; the type alone carries the
 * request.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class GetHealthDbQuery()
{
}
