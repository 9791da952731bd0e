/*
 * Extension method Seed on TeltaRenContext, invoked by Startup for SQL Server.
 */
using Beltaro.TeltaRen.Infrastructure.EntityFramework;

namespace Beltaro.TeltaRen.Api
{
    public static class DbContextExtensions
    {
        public static void Seed(this TeltaRenContext db)
        {
        }
    }
}
