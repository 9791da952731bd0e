/*
 * Apportionment value and percentage for an item; the private setters block assignment from
 * outside the class.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfNotaFiscalItemRateioView
{
    public LnfNotaFiscalItemRateioView() { }

	public decimal ValorRateioItem { get; private set; }
	public decimal PercentualRateioItem { get; private set; }
}
