/*
 * Creates an auxiliary EF Core context whose command timeout is set to the connection's own
 * ConnectionTimeout, in seconds.
 */
using Beltaro.Engine.EntityFrameworkCore;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Microsoft.EntityFrameworkCore;

namespace Beltaro.NeoX.Infrastructure.EntityFramework;

public class BeltaroNeoXAuxiliarContext : DbContextBase
{
    public BeltaroNeoXAuxiliarContext(IDatabaseProviderResolver databaseResolver) : base(databaseResolver)
    {
        // Any failure while reading the connection or setting the timeout is swallowed, and the
        // timeout stays as it was.
        try
        {
            Database.SetCommandTimeout(Database.GetDbConnection().ConnectionTimeout);
        }
        catch
        {
        }
    }
}
