/*
 * Holds a romaneio id and an optional DescInventario text, with no logic.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class StkRomaneioAjusteView
{
    public StkRomaneioAjusteView()
    {
    }

    public long IdStkRomaneio { get; set; }

    public string? DescInventario { get; set; }
}
