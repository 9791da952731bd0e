/*
 * LxHttpRequest and NeoXHttpRequest have the same members: HTTP verb, target API, path, optional
 * payload and IdBeltaro.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Enum;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Helpers
{
    public class LxHttpRequest
    {
        public VerboHttp VerboHttp { get; set; }
        public TipoApi TipoApi { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Nullable string, so a request with no body can be described.
        /// </summary>
        public string? Payload { get; set; }
        public int IdBeltaro { get; set; }
    }
    public class NeoXHttpRequest
    {
        public VerboHttp VerboHttp { get; set; }
        public TipoApi TipoApi { get; set; }
        public string Path { get; set; }
        /// <summary>
        /// Nullable as on LxHttpRequest, so a request with no body can be described.
        /// </summary>
        public string? Payload { get; set; }
        public int IdBeltaro { get; set; }
    }
}
