/*
 * Links a SKU to a supplier's barcode, unit and document number.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP
{
    public class ProdutoRefFornecedor
    {
        public string DescFornecedor { get; set; }
        public string CodBarraRef { get; set; }
        public string CodBarraFornecedor { get; set; }
        /// <summary>
        /// Decimal, so fractional conversion factors between units are held exactly.
        /// </summary>
        public decimal FatorConversao { get; set; }
        public string UnidadeRef { get; set; }
        public string CpfCnpjRef { get; set; }
    }
}
