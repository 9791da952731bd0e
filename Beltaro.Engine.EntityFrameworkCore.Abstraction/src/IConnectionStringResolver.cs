/*
 * Contract for supplying a connection string and a database name, both as strings.
 */
namespace Beltaro.Engine.EntityFrameworkCore.Abstraction;

public interface IConnectionStringResolver
{
    string Resolve();
    string ResolveDataBaseName();
}
