/*
 * Only the counters are nullable; the emission time and cancel flag fall back to DateTime.MinValue
 * and false when unset.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Fiscal printer counters of a sale.
/// </summary>
public class LjvEcfOperacaoView
{
    public int? Coo { get; set; }
    public int? Ccf { get; set; }
    public int? Gnf { get; set; }
    public int? Cdc { get; set; }
    public int? Grg { get; set; }
    public int? Crz { get; set; }
    public DateTime DataHoraEmissao { get; set; }
    public bool Cancelado { get; set; }
    public LjvEcfView LjvEcf { get; set; }
}
