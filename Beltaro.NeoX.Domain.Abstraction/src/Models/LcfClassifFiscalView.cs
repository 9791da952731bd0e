/*
 * Nullable code-and-description pair for a fiscal classification, referenced by invoice items.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LcfClassifFiscalView
{
    public LcfClassifFiscalView() { }

    public string? CodClassifFiscal { get; set; }

    public string? DescClassifFiscal { get; set; }
}
