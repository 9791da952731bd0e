/*
 * Adds a Seed extension method to the NeoX database context.
 */
using Beltaro.NeoX.Infrastructure.EntityFramework;

namespace Beltaro.NeoX.Api;

public static class DbContextExtensions
{
    public static void Seed(this NeoXContext db)
    {
    }
}
