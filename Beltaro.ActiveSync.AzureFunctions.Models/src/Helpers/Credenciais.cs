/*
 * Holds the settings to reach both APIs: a user, password and base URL for the NeoX side, and a
 * base URL, token, user, password and authorization type for the ERP.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Helpers
{
    public class Credenciais
    {
        public string User { get; set; }
        public string Password { get; set; }
        public string NeoXApiBaseUrl { get; set; }
        public string ErpApiBaseUrl { get; set; }
        public string ErpToken { get; set; }
        public string ErpUser { get; set; }
        public string ErpPassword { get; set; }
        public ErpTipoAutorizacao ErpTipoAutorizacao { get; set; }
        /// <summary>
        /// Plain int, so an instance with no value set carries 0.
        /// </summary>
        public int IdBeltaro { get; set; }
    }

}
