/*
 * Article id, code and description, with no initialization beyond defaults.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class PrdArtigoView
{

    public PrdArtigoView() { }

    public int IdArtigo { get; set; }
    
    public string CodArtigo { get; set; }
    
    public string DescArtigo { get; set; }
}
