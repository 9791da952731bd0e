/*
 * Links an LjvIdPafEcf to an LjvTerminal and an LjvEcf under its own long IdPafEcfAutorizado, with
 * all three navigations required.
 */
namespace Beltaro.NeoX.Entity;

public class LjvIdPafEcfAutorizado
{
    public int IdBeltaro { get; set; }

    public int IdPafEcf { get; set; }

    public int IdTerminal { get; set; }

    public long IdEcf { get; set; }

    public long IdPafEcfAutorizado { get; set; }

    public virtual LjvEcf IdEcfNavigation { get; set; } = null!;

    public virtual LjvIdPafEcf IdPafEcfNavigation { get; set; } = null!;

    public virtual LjvTerminal IdTerminalNavigation { get; set; } = null!;
}
