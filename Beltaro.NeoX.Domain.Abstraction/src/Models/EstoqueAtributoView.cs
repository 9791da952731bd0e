/*
 * Nullable-string data holder for one article attribute: a code, a name, and short and long
 * descriptions.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class EstoqueAtributoView
{
    public EstoqueAtributoView() {}

    public string? CodAtributo { get; set; }

    public string? Atributo { get; set; }

    public string? DescAtributoResumido { get; set; }

    public string? DescAtributo { get; set; }
}
