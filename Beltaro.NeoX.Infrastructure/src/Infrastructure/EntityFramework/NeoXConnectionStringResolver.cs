/*
 * Builds the SQL Server connection string for the operational database. Resolve fetches the
 * configured string through the business helper. ResolverConnectionString swaps in SQL login
 * credentials from the secret client when both are present. Resolve then appends an encryption
 * setting if the result lacks one.
 */
using Azure.Security.KeyVault.Secrets;
using Beltaro.Engine.EntityFrameworkCore.Abstraction;
using Beltaro.Integracao.Security.Contracts;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Configuration;
using System;
using System.Data.Common;

namespace Beltaro.NeoX.Infrastructure.EntityFramework
{
    public class NeoXConnectionStringResolver : IConnectionStringResolver
    {
        private INeoXSecretClient _neoXSecretClient;
        private IBusinessHelper _businessHelper;
        public NeoXConnectionStringResolver(INeoXSecretClient neoXSecretClient, IBusinessHelper businessHelper, IConfiguration configuration)
        {
            _neoXSecretClient = neoXSecretClient;
            _businessHelper = businessHelper;
        }

        public string Resolve()
        {
            var connectionString = ResolverConnectionString(_businessHelper.GetConnectionString("connBeltaroOperacional"));

            // Case-sensitive substring check on the rebuilt text, so an existing Encrypt key keeps
            // its value; e.g. "Data Source=db" becomes "Data Source=db;Encrypt = true".
            if (!connectionString.Contains("Encrypt"))
            {
                connectionString += ";Encrypt = true";
            }

            return connectionString;
        }

        internal string ResolverConnectionString(string connectionString)
        {
            var connectionStringBuilder = new SqlConnectionStringBuilder(connectionString);

            // Only when both are non-empty are they applied; otherwise the builder's rebuilt
            // string keeps its original authentication settings.
            if (!string.IsNullOrEmpty(_neoXSecretClient.UserID()) && !string.IsNullOrEmpty(_neoXSecretClient.Password()))
            {
                connectionStringBuilder.UserID = _neoXSecretClient.UserID();
                connectionStringBuilder.Password = _neoXSecretClient.Password();
                connectionStringBuilder.IntegratedSecurity = false;
            }

            return connectionStringBuilder.ConnectionString;
        }

        string IConnectionStringResolver.ResolveDataBaseName()
        {
            throw new NotImplementedException();
        }
    }
}
