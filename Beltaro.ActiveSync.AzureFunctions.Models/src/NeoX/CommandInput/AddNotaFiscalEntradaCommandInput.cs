namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.CommandInput
{
    /// <summary>
    /// Fiscal note XML sent to the back office, with the store and the order it belongs to.
    /// </summary>
    public class AddNotaFiscalEntradaCommandInput
    {
        public class InputData
        {
            public string CodLoja { get; set; }
            public int IdMelravia { get; set; }
            public int IdBeltaro { get; set; }
            public string Xml { get; set; }
            public string NumeroPedido { get; set; }
        }
    }
}
