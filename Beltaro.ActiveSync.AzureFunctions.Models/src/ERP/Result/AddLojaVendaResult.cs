/*
 * Returns the store, terminal and cash entry that identify a created sale.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Result
{
    public class AddLojaVendaResult
    {
        public string CodigoFilial { get; set; }
        public string Terminal { get; set; }
        public string LancamentoCaixa { get; set; }
    }
}
