namespace Beltaro.ActiveSync.AzureFunctions.Models.Models
{
    /// <summary>
    /// Auxilar para execução de chamadas Get Ntlm.
    /// </summary>
    public class GetNTLMCaller
    {
        /// <summary>
        /// Endereço da URL.
        /// </summary>
        public string URL { get; set; }
        /// <summary>
        /// Nome do usuário para autenticação
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// Senha do usuário para autenticação
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// Id Beltaro para o qual o jsonString se refere.
        /// </summary>
        public int IdBeltaro { get; set; }
        /// <summary>
        /// Id Melravia para o qual o jsonString se refere.
        /// </summary>
        public int IdGpcon { get; set; }
    }
}
