/*
 * Wraps a single Ticket string, which is null until assigned.
 */
namespace Beltaro.TeltaRen.Entity;

public class LojaVendaTicket
{
    public string Ticket { get; set; } = null!;
}
