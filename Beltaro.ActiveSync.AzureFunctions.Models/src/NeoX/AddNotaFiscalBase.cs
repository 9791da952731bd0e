/*
 * Carries fiscal note XML with its order number, store code and a one-character operation type.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class AddNotaFiscalBase
    {
        public string Xml { get; set; }
        public string NumeroPedido { get; set; }
        public string CodLoja { get; set; }
        public char TipoOperacao { get; set; }
    }
}
