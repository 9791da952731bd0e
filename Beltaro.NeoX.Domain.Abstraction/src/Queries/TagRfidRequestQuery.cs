/*
 * Selects an RFID tag by its SKU EPC id.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class TagRfidRequestQuery
{
    public int IdPrdSkuEpc { get; set; }
}
