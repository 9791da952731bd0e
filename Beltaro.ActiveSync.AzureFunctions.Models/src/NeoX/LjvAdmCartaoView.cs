/*
 * Card administrator code and description, with the CNPJ held in a nested
 * FinCredenciadoraCartaoView.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAdmCartaoView
    {
        public string CodAdmCartao { get; set; }
        public string DescAdmCartao { get; set; }
        public FinCredenciadoraCartaoView FinCredenciadoraCartao { get; set; }
    }
}
