/*
 * Single-member view holding CstSaidaIcms as text.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfCsIcmsView
    {
        public string CstSaidaIcms { get; set; }
    }
}
