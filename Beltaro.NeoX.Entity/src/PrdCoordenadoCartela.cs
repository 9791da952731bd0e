/*
 * Named by DescPrdCartela, it groups PrdArtigoCoordenado and PrdSkuCoordenado rows; both
 * collections start as empty sets, and Obs is optional.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdCoordenadoCartela
{
    public PrdCoordenadoCartela()
    {
        PrdArtigoCoordenados = new HashSet<PrdArtigoCoordenado>();
        PrdSkuCoordenados = new HashSet<PrdSkuCoordenado>();
    }

    public int IdBeltaro { get; set; }

    public int IdPrdCartela { get; set; }

    public string DescPrdCartela { get; set; } = null!;

    public string? Obs { get; set; }

    public virtual ICollection<PrdArtigoCoordenado> PrdArtigoCoordenados { get; set; }

    public virtual ICollection<PrdSkuCoordenado> PrdSkuCoordenados { get; set; }
}
