// Stand-in for the maker's security library (outside code): the tenant data, read from the settings.
using Beltaro.Integracao.Security.Contracts;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;

namespace Beltaro.Integracao.Security.Helpers
{
    /// <summary>
    /// Tenant data of the running service, read from its settings: the connection string of each
    /// named database (section ConnectionStrings), the Beltaro id served by each database (section
    /// Beltaro, key "{connectionName}:IdBeltaro") and the Melravia id (Beltaro:IdMelravia). The
    /// authentication name is the name of the signed-in caller (empty outside a request).
    /// </summary>
    public class BusinessHelper : IBusinessHelper
    {
        private const string SecaoBeltaro = "Beltaro";

        private readonly IConfiguration _configuration;
        private readonly IHttpContextAccessor _httpContextAccessor;

        public BusinessHelper(IConfiguration configuration, IHttpContextAccessor httpContextAccessor)
        {
            _configuration = configuration;
            _httpContextAccessor = httpContextAccessor;
        }

        public string GetConnectionString(string connectionName)
        {
            return _configuration.GetConnectionString(connectionName)!;
        }

        public int GetIdBeltaro(string connectionName, string? chaveCliente = null)
        {
            return int.Parse(_configuration[$"{SecaoBeltaro}:{connectionName}:IdBeltaro"]!);
        }

        public int GetIdMelravia()
        {
            return int.Parse(_configuration[$"{SecaoBeltaro}:IdMelravia"]!);
        }

        public string GetNomeAutenticacao()
        {
            return _httpContextAccessor.HttpContext?.User?.Identity?.Name ?? string.Empty;
        }
    }
}
