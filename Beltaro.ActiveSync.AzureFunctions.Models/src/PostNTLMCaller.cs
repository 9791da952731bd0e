namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    /// <summary>
    /// Auxilar para execução de chamadas Post Ntlm.
    /// </summary>
    public class PostNTLMCaller
    {
        /// <summary>
        /// Endereço da URL
        /// </summary>
        public string URL { get; set; }
        /// <summary>
        /// Token para autenticação
        /// </summary>
        public string Token { get; set; }
        /// <summary>
        /// Json para calculo de métrica.
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// Nome do usuário para autenticação
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// Senha do usuário para autenticação
        /// </summary>
        public string Password { get; set; }
    }
}
