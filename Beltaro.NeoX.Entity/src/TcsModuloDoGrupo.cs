/*
 * Links a module group to a module id; only the group has a navigation member here.
 */
namespace Beltaro.NeoX.Entity;

public class TcsModuloDoGrupo
{
    public long IdModuloDoGrupo { get; set; }

    public long IdGrupoModulo { get; set; }

    /// <summary>
    /// A bare value; this class gives no object for the module.
    /// </summary>
    public long IdModulo { get; set; }

    public int IdBeltaro { get; set; }

    public virtual TcsModuloGrupo IdGrupoModuloNavigation { get; set; }
}
