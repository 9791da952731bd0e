/*
 * Holds one row with an optional site, date and ids, and a non-nullable Quantity that reads as 0
 * when unset.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.Atendimento;

public class LjvAtendimentoClarityView
{
    public string? SiteId { get; set; }
    public DateTime? Date { get; set; }
    public int Quantity { get; set; }
    public string? TransactionId { get; set; }
    public string? Identifier { get; set; }
}
