/*
 * Article view for stock queries with a code, a description, a unit and an attribute list; the
 * unit and the list start empty, not null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class PrdArtigoEstoqueView
{
    public PrdArtigoEstoqueView()
    {
        this.UnidadeMedida = new();
        this.Atributos = new();
    }

    public string? CodArtigo { get; set; }

    public string? DescArtigo { get; set; }

    public TbcUnidadeMedidaView UnidadeMedida { get; set; }

    public List<EstoqueAtributoView> Atributos { get; set; }
}
