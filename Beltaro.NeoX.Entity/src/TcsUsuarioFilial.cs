namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela que representa as filiais associadas a um usuário.
/// </summary>
public partial class TcsUsuarioFilial
{
    /// <summary>
    /// Identificador único da filial associada ao usuário.
    /// </summary>
    public long IdTcsUsuarioFilial { get; set; }

    /// <summary>
    /// The user who owns the branch link.
    /// </summary>
    public long IdUsuario { get; set; }

    /// <summary>
    /// Identificador da pessoa física ou jurídica da filial.
    /// </summary>
    public int IdFilialPfj { get; set; }

    /// <summary>
    /// Controle de sincronismo com RM para não gerarmos combinações indevidas.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required branch relation.
    /// </summary>
    public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;

    /// <summary>
    /// Required relation back to the user.
    /// </summary>
    public virtual TcsUsuario IdUsuarioNavigation { get; set; } = null!;
}
