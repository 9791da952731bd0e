/*
 * Names a carrier and can link its full party record through TbcPfj, which may be null.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class TbcTransportadoraView
    {
        public string? CodigoTransportadora { get; set; }
        public string? NomeTransportadora { get; set; }
        public TbcPfjView? TbcPfj { get; set; }
    }
}
