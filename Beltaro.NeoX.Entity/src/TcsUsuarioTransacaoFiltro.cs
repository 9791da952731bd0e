namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa que define os Filtros por Transação para os usuarios.
/// </summary>
public partial class TcsUsuarioTransacaoFiltro
{
    /// <summary>
    /// There is no surrogate key; the filter, profile and user ids together identify the row.
    /// </summary>
    public long IdFiltro { get; set; }

    /// <summary>
    /// Keeps the profile as well as the user, so user filters stay grouped by profile.
    /// </summary>
    public long IdPerfil { get; set; }

    public long IdUsuario { get; set; }

    /// <summary>
    /// Filter argument kept as text.
    /// </summary>
    public string ParametroFiltro { get; set; } = null!;

    /// <summary>
    /// Controle de sincronismo com RM. Plugins previstos para utilização em um próximo release para restringir a publicação de plugins.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required relation to the filter definition.
    /// </summary>
    public virtual TcsFiltro IdFiltroNavigation { get; set; } = null!;

    public virtual TcsPerfil IdPerfilNavigation { get; set; } = null!;

    public virtual TcsUsuario IdUsuarioNavigation { get; set; } = null!;
}
