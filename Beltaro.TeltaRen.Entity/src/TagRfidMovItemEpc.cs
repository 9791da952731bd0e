/*
 * Pairs a romaneio item id with an EPC id, both long.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class TagRfidMovItemEpc
{
    public long IdStkRomaneioItem { get; set; }

    public long IdPrdSkuEpc { get; set; }
}
