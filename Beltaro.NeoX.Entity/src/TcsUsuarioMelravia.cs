namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa de Usuario x Grupo Econômico.
/// </summary>
public partial class TcsUsuarioMelravia
{
    /// <summary>
    /// Uses an int key while IdUsuario is a long.
    /// </summary>
    public int IdUsuarioMelravia { get; set; }

    /// <summary>
    /// Together with IdMelravia this links one user to one economic group.
    /// </summary>
    public long IdUsuario { get; set; }

    public int IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required relation, loaded by the ORM.
    /// </summary>
    public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

    public virtual TcsUsuario IdUsuarioNavigation { get; set; } = null!;
}
