/*
 * Code and description strings for one store terminal.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvTerminalView
{
    public LjvTerminalView() { }

    public string CodTerminal { get; set; }
    public string DescTerminal { get; set; }
}
