/*
 * Data holder pairing a 64-bit romaneio identifier with a description string.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class StkRomaneioAjustesCommand
    {
        public long IdStkRomaneio { get; set; }
        public string DescInventario { get; set; }
    }
}
