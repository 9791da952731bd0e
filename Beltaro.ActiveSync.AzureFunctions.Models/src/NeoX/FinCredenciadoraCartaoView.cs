/*
 * Holds a single CNPJ string; LjvAdmCartaoView nests it as FinCredenciadoraCartao.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class FinCredenciadoraCartaoView
    {
        public string Cnpj { get; set; }
    }
}
