/*
 * Creates SQL Server connections for callers of IConnectionFactory, reading the connection string
 * from configuration on every call.
 */
using Microsoft.Data.SqlClient;
using System.Data;
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Microsoft.Extensions.Configuration;

namespace Beltaro.TeltaRen.Infrastructure.Dapper.DataModule;

public class SqlServerConnectionFactory : IConnectionFactory
{
    private IConfiguration _conf;
    public SqlServerConnectionFactory(IConfiguration configuration)
    {
        _conf = configuration;
    }
    
    public IDbConnection Connection()
    {
        // A missing key gives null, which becomes an empty string so CreateConnection throws
        // ArgumentException. Each call returns a new, unopened connection that the caller must
        // dispose.
        return CreateConnection(_conf.GetSection("Database:ConnectionString").Value ?? "");
    }
    private static SqlConnection CreateConnection(string connectionString)
    {
        if (string.IsNullOrEmpty(connectionString))
        {
            throw new ArgumentException("Connection String não encontrada.");
        }
        return new SqlConnection(connectionString);
    }
}
