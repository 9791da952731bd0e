/*
 * Returns the store, invoice number and series that identify a created stock movement.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Result
{
    public class AddLojaEstoqueMovimentoResult
    {
        public string CodigoFilial { get; set; }
        public string NfNumero { get; set; }
        public string SerieNf { get; set; }
    }
}
