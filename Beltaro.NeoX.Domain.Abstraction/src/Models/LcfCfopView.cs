/*
 * Nullable code-and-description pair for a CFOP, referenced by invoice items.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LcfCfopView
{
    public LcfCfopView() { }

    public string? CodCfop { get; set; }

    public string? DescCfop { get; set; }
}
