/*
 * Carries a single EcfAliquota rate, which defaults to 0 when unset.
 */
namespace Beltaro.TeltaRen.Entity;

public class EcfTaxException
{
    public decimal EcfAliquota { get; set; }
}
