/*
 * Tax definition: code, description, two flags telling whether it applies after surcharges or
 * after discounts, and an LxIncidencia value from DicionarioDominio.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.DicionarioDominio;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfImpostoView
    {
        public string CodImposto { get; set; }
        public string DescImposto { get; set; }
        public bool IncideAposAcrescimo { get; set; }
        public bool IncideAposDesconto { get; set; }
        public LxIncidencia LxIncidencia { get; set; }
    }
}
