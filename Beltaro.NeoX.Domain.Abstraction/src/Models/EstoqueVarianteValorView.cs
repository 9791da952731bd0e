/*
 * Nullable-string data holder for one variant attribute value, listed under EstoqueView.Variantes.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class EstoqueVarianteValorView 
{
    public EstoqueVarianteValorView() { }

    public string? DescResumidaAtributo { get; set; }
    public string? CodAtributo { get; set; }
    public string? DescAtributo { get; set; }

}
