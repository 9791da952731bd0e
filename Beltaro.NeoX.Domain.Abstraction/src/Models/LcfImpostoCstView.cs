/*
 * Nullable code-and-description pair for a tax situation code, used as the navigation of a tax
 * rule.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LcfImpostoCstView
{
    public LcfImpostoCstView() { }

    public string? CodSituacaoTributaria { get; set; }

    public string? DescSituacaoTributaria { get; set; }

}
