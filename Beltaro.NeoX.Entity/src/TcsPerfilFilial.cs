namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela que representa as filiais associadas a um perfil.
/// </summary>
public partial class TcsPerfilFilial
{
    /// <summary>
    /// Identificador único da filial associada ao perfil.
    /// </summary>
    public long IdTcsPerfilFilial { get; set; }

    /// <summary>
    /// Identificador da pessoa física ou jurídica da filial.
    /// </summary>
    public int IdFilialPfj { get; set; }

    /// <summary>
    /// Identificador do perfil ao qual a filial está associada.
    /// </summary>
    public long IdPerfil { get; set; }

    /// <summary>
    /// Controle de sincronismo com RM para não gerarmos combinações indevidas.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Uses the int IdFilialPfj, while the parent profile key is a long.
    /// </summary>
    public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;

    /// <summary>
    /// Required relation, so a branch row cannot exist without its profile.
    /// </summary>
    public virtual TcsPerfil IdPerfilNavigation { get; set; } = null!;
}
