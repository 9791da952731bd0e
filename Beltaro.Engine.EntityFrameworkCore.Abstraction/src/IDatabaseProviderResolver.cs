/*
 * Contract for configuring an Entity Framework Core options builder in place, without returning
 * anything.
 */
using Microsoft.EntityFrameworkCore;

namespace Beltaro.Engine.EntityFrameworkCore.Abstraction;

public interface IDatabaseProviderResolver
{
    void Resolve(DbContextOptionsBuilder options);
}
