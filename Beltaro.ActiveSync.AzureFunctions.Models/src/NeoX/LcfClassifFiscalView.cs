/*
 * Fiscal classification code and its description, plus CodExTipi, all held as strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfClassifFiscalView
    {
        public string CodClassifFiscal { get; set; }
        public string DescClassifFiscal { get; set; }
        public string CodExTipi { get; set; }
    }
}
