/*
 * Holds an optional romaneio id and an inventory description for an adjustment.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class TagRfidMovRomaneioAjuste
{
    public long? IdStkRomaneio { get; set; }

    public string? DescInventario { get; set; }
}
