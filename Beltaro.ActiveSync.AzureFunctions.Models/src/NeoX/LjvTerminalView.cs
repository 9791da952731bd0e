/*
 * Carries a terminal's code and description as two strings.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX
{
    public class LjvTerminalView
    {
        public string CodTerminal { get; set; }
        public string DescTerminal { get; set; }
    }
}
