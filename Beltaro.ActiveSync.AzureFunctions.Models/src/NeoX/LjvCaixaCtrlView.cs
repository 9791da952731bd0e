/*
 * Cash register control reduced to the period manager seller and the terminal.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvCaixaCtrlView
    {
        public LjvVendedorView LjvVendedorGerentePeriodo { get; set; }
        public LjvTerminalView LjvTerminal { get; set; }
    }
}
