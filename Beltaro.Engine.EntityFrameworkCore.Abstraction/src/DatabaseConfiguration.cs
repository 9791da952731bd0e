/*
 * Describes one database setting: which provider to use, its connection string, and an optional
 * name.
 */
namespace Beltaro.Engine.EntityFrameworkCore.Abstraction;

public class DatabaseConfiguration
{
    public DatabaseProviders Provider { get; set; }
    public string ConnectionString { get; set; }
    public string? Name { get; set; }
}
