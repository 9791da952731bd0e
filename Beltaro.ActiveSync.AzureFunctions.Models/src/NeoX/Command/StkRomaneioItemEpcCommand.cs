/*
 * Pairs its own 64-bit identifier with a second long, IdPrdSkuEpc.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class StkRomaneioItemEpcCommand
    {
        public long IdStkRomaneioItemEpc { get; set; }
        public long IdPrdSkuEpc { get; set; }
    }
}
