/*
 * Pairs a short purpose id with its optional description.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LcfFinalidadeView
{
    public LcfFinalidadeView() { }
    public short IdFinalidade { get; set; }
    public string? DescFinalidade { get; set; }
}
