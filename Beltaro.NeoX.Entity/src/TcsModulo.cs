/*
 * Describes a navigation module with display settings and an order, and lists its menu entries
 * through TcsModuloMenus.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class TcsModulo
{
    public long IdModulo { get; set; }

    public string DescModulo { get; set; }

    public bool Inativo { get; set; }

    public string Icone { get; set; }

    public int? LxCorFundo { get; set; }

    public int? LxTamanhoApresentacao { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// A byte, so the order ranges from 0 to 255.
    /// </summary>
    public byte OrdemNavegacao { get; set; }

    /// <summary>
    /// A bare key with no navigation member in this class.
    /// </summary>
    public int IdTcsAplicativo { get; set; }

    public string NomeCurto { get; set; }

    public virtual ICollection<TcsModuloMenu> TcsModuloMenus { get; set; } = new HashSet<TcsModuloMenu>();
}
