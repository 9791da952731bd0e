/*
 * Links a sale item to one seller entry through LjvAtendimentoVendedor.
 */
#nullable disable

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvAtendimentoItemVendedorView
    {
        public LjvAtendimentoVendedorView LjvAtendimentoVendedor { get; set; }
    }
}
