/*
 * Builds SQL Server connections from the MonitorConnection connection string, which is read once
 * from configuration at construction.
 */
using Beltaro.DataConnect.Monitoria.Domain.Abstraction.ConnectionFactory;
using Microsoft.Extensions.Configuration;
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace Beltaro.DataConnect.Monitoria.Domain.ConnectionFactory
{
    public class SqlServerConnectionFactory : IConnectionFactory
    {
        private readonly string connectionString;

        public SqlServerConnectionFactory(IConfiguration configuration)
        {
            this.connectionString = configuration.GetConnectionString("MonitorConnection");
        }

        /// <summary>
        /// A missing or empty string fails here on each call, not at construction; the connection
        /// comes back unopened, for the caller to dispose.
        /// </summary>
        public IDbConnection Connection()
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentException("Connection String não encontrada.");

            return new SqlConnection(this.connectionString);
        }
    }
}
