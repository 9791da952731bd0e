/*
 * Adds a Seed extension method callable on any NeoXContext instance.
 */
using Beltaro.NeoX.Infrastructure.EntityFramework;

namespace Beltaro.NeoX.Api.ServiceCollection;
public static class DbContextExtensions
{
    public static void Seed(this NeoXContext db)
    {
    }
}
