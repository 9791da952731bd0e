/*
 * Carries one SKU quantity sent for an id and a balance date; DataSaldo is a DateOnly with no time
 * part.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models.Estoque;

public class Item
{
    public int IdBeltaro { get; set; }
    public DateOnly DataSaldo { get; set; }
    public string CodSkuExterno { get; set; }
    public decimal QtdeEnviada { get; set; }
}
