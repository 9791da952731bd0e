/*
 * Loads a SQL user name and password from Azure Key Vault once, in the constructor, and hands them
 * out through the INeoXSecretClient methods. The vault URI and the two secret names come from the
 * KeyVault configuration section. If any of the three is missing or empty, no vault call is made
 * and both values stay empty, which the connection string resolver treats as no credentials.
 */
using Azure.Identity;
using Azure.Security.KeyVault.Secrets;
using Beltaro.NeoX.Infrastructure.Abstraction;
using Microsoft.Extensions.Configuration;
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Infrastructure.EntityFramework
{
    public class NeoXSecretClient : INeoXSecretClient
    {
        private readonly string _UserID = string.Empty;
        private readonly string _Password = string.Empty;
        public NeoXSecretClient(IConfiguration configuration)
        {
            try
            {
                var BaseSecretUri = configuration.GetSection("KeyVault:BaseSecretUri").Value;
                var BaseUserId = configuration.GetSection("KeyVault:BaseUserId").Value;
                var BasePassword = configuration.GetSection("KeyVault:BasePassword").Value;

                if (!string.IsNullOrEmpty(BaseSecretUri) && !string.IsNullOrEmpty(BaseUserId) && !string.IsNullOrEmpty(BasePassword))
                {
                    SecretClient client = new SecretClient(new Uri(BaseSecretUri), new DefaultAzureCredential());

                    // Blocks until the vault responds; a null response or secret value leaves the
                    // field null.
                    _UserID = client.GetSecretAsync(BaseUserId).Result?.Value?.Value?.ToString();
                    _Password = client.GetSecretAsync(BasePassword).Result?.Value?.Value?.ToString();
                }
            }
            catch (KeyNotFoundException keynotFounEx)
            {
                throw new Exception(keynotFounEx.Message);
            }
        }

        string INeoXSecretClient.UserID()
        {
            return _UserID;
        }

        string INeoXSecretClient.Password()
        {
            return _Password;
        }
    }
}
