namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    /// <summary>
    /// An array of results. It stays null when nothing is returned, so check it before indexing.
    /// </summary>
    public class AuthenticationView
    {
        /// <summary>
        /// Token de Autenticação para acesso aos serviços.
        /// </summary>
        public AuthenticationJsonResult[] AuthenticateJsonResult { get; set; }
    }
}
