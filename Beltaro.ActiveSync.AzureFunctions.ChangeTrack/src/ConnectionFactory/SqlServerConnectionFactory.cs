using System.Data;
using Beltaro.ActiveSync.AzureFunctions.Models.Interfaces;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;

namespace Beltaro.ActiveSync.AzureFunctions.ChangeTrackNeoX.ConnectionFactory;

/// <summary>
/// Opens SQL Server connections from the ConnectionStrings section. A store's connection string is
/// named by the prefix followed by the store id with no separator, so prefix "NeoX" and store 12
/// read "NeoX12"; without a prefix the store's back-office (NeoX) database is meant. The monitoring
/// database is the single connection string "MonitorConnection".
/// </summary>
public class SqlServerConnectionFactory : IConnectionFactory
{
    private const string PrefixoPadrao = "NeoX";
    private readonly IConfiguration _configuration;

    public SqlServerConnectionFactory(IConfiguration configuration)
    {
        _configuration = configuration;
    }

    public IDbConnection Connection(int idBeltaro) => Connection(PrefixoPadrao, idBeltaro);

    public IDbConnection Connection(string prefix, int idBeltaro) => Create($"{prefix}{idBeltaro}");

    public IDbConnection MonitorConnection() => Create("MonitorConnection");

    private SqlConnection Create(string name)
    {
        var connectionString = _configuration.GetConnectionString(name);
        if (string.IsNullOrEmpty(connectionString))
            throw new ArgumentException($"Connection String {name} não encontrada.");

        return new SqlConnection(connectionString);
    }
}
