/*
 * CEST entry: a numeric id, code and description, linked to a fiscal classification through the
 * CodClassifFiscal string.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LcfCodEspecificadorStView
    {
        public int IdCest { get; set; }
        public string CodCest { get; set; }
        public string DescCest { get; set; }
        public string CodClassifFiscal { get; set; }
    }
}
