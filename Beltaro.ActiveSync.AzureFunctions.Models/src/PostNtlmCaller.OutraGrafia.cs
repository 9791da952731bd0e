/*
 * Holds URL, body, token and NTLM credentials for a POST; same members as PostNTLMCaller.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    public class PostNtlmCaller
    {
        public string URL { get; set; }
        public string Body { get; set; }
        public string Token { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
    }
}
