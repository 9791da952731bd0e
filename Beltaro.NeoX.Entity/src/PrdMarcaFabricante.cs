/*
 * Wraps one TcsAtributo, referenced by IdMarcaFabricanteAtributo, with the IndicaMarcaPropria
 * flag; the constructor starts PrdArtigos as an empty HashSet.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdMarcaFabricante
{
    public PrdMarcaFabricante()
    {
        PrdArtigos = new HashSet<PrdArtigo>();
    }

    public int IdBeltaro { get; set; }

    public int IdMarcaFabricanteAtributo { get; set; }

    public bool IndicaMarcaPropria { get; set; }

    public virtual TcsAtributo IdMarcaFabricanteAtributoNavigation { get; set; } = null!;

    public virtual ICollection<PrdArtigo> PrdArtigos { get; set; }
}
