namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    /// <summary>
    /// One key and token pair returned by authentication. Key is an int, so it defaults to 0 when
    /// absent.
    /// </summary>
    public class AuthenticationJsonResult
    {
        /// <summary>
        /// Código do Usuário para o qual o jsonString se refere.
        /// </summary>
        public int Key { get; set; }
        /// <summary>
        /// Token de Autenticação para acesso aos serviços.
        /// </summary>
        public string Value { get; set; }
    }
}
