/*
 * One external code for a SKU, with the article, colour and size it maps to at origin; CodPadrao
 * marks the default code.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class SkuExterno
    {
        public string CodSkuExterno { get; set; }
        public bool CodPadrao { get; set; }
        public string CodArtigoOrigem { get; set; }
        public string CodCorOrigem { get; set; }
        public string TamanhoOrigem { get; set; }
    }
}
