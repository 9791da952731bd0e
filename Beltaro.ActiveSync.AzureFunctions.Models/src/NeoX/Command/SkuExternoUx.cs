/*
 * External SKU code listed under SkuProduto.SkuExternos, with a CodPadrao flag, three Origem
 * values and CodSkuBase.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Command
{
    public class SkuExternoUx
    {
        public string CodSkuExterno { get; set; }
        public bool CodPadrao { get; set; }
        public string CodArtigoOrigem { get; set; }
        public string CodCorOrigem { get; set; }
        public string TamanhoOrigem { get; set; }
        public string CodSkuBase { get; set; }
    }
}
