/*
 * Single-member view holding CodSitTribIcms as text.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfSitTribIcmsSaidaView
    {
        public string CodSitTribIcms { get; set; }
    }
}
