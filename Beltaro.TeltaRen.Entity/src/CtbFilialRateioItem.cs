/*
 * Pairs a branch code with an optional percentage and a RateioFilial code.
 */
namespace Beltaro.TeltaRen.Entity;

public class CtbFilialRateioItem
{
    public string CodFilial { get; set; } = null!;

    public decimal? Porcentagem { get; set; }

    public string? RateioFilial { get; set; }
}
