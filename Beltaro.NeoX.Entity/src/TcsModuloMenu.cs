using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Describes one menu entry of a module; entries nest through IdModuloMenuSuperior and its inverse
/// collection, and each belongs to one TcsModulo through IdModulo.
/// </summary>
public class TcsModuloMenu
{
    public long IdModuloMenu { get; set; }

    public string DescModuloMenu { get; set; }

    /// <summary>
    /// A byte, so the order ranges from 0 to 255.
    /// </summary>
    public byte OrdemNavegacao { get; set; }

    /// <summary>
    /// Null marks a top-level entry; when set, the parent lists this entry in
    /// InverseIdModuloMenuSuperiorNavigation.
    /// </summary>
    public long? IdModuloMenuSuperior { get; set; }

    public string Icone { get; set; }

    public int? LxCorFundo { get; set; }

    public int? LxTamanhoApresentacao { get; set; }

    public int IdBeltaro { get; set; }

    public long IdModulo { get; set; }

    public string NomeCurto { get; set; }

    public virtual TcsModuloMenu IdModuloMenuSuperiorNavigation { get; set; }

    public virtual TcsModulo IdModuloNavigation { get; set; }

    public virtual ICollection<TcsModuloMenu> InverseIdModuloMenuSuperiorNavigation { get; set; } = new HashSet<TcsModuloMenu>();
}
