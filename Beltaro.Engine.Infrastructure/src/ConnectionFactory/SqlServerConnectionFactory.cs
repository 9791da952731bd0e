/*
 * Reads the database connection string from configuration once and hands out a new, unopened SQL
 * Server connection on each call.
 */
using Beltaro.Engine.Infrastructure.Abstraction.ConnectionFactory;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using System;
using System.Data;

namespace Beltaro.Engine.Infrastructure.ConnectionFactory
{
    public class SqlServerConnectionFactory(IConfiguration configuration) : IConnectionFactory
    {
        private readonly string _connectionString = configuration.GetSection("Database:ConnectionString").Value ?? "";

        public IDbConnection Connection()
        {
            // A missing setting becomes an empty string when the factory is built, so the error is
            // thrown here, on every call, rather than at construction.
            if (string.IsNullOrEmpty(_connectionString))
            {
                throw new ArgumentException("Connection String não encontrada.");
            }

            return new SqlConnection(_connectionString);
        }
    }
}
