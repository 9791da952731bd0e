/*
 * Seller on a sale, with a nullable commission amount and the seller view.
 */
#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoVendedorView
    {
        public decimal? ValorComissao { get; set; }

        public LjvVendedorView LjvVendedor { get; set; }
    }
}
