namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Cash register period of a sale: its manager, cashier and terminal.
/// </summary>
public class LjvCaixaCtrlView
{
    public LjvVendedorView LjvVendedorGerentePeriodo { get; set; }
    public LjvVendedorView LjvVendedorOperadorCaixa { get; set; }
    public LjvTerminalView LjvTerminal { get; set; }
}
