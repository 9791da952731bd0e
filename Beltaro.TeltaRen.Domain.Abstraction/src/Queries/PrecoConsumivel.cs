/*
 * Pairs an item code with its unit price, which defaults to 0 when not set.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class PrecoConsumivel
{
    public string CodigoItem { get; set; }
    
    public decimal PrecoUnitario { get; set; }
}
