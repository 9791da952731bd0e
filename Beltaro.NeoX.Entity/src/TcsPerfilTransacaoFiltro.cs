namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa que define os Filtros por Transação para os perfis.
/// </summary>
public partial class TcsPerfilTransacaoFiltro
{
    /// <summary>
    /// There is no surrogate key; the profile, filter and transaction ids together identify the
    /// row.
    /// </summary>
    public long IdPerfil { get; set; }

    public long IdFiltro { get; set; }

    public long IdTransacao { get; set; }

    /// <summary>
    /// Holds the filter argument as text, so its format is up to whoever reads the filter.
    /// </summary>
    public string ParametroFiltro { get; set; } = null!;

    /// <summary>
    /// Controle de sincronismo com RM. Plugins previstos para utilização em um próximo release para restringir a publicação de plugins.
    /// </summary>
    public int IdBeltaro { get; set; }

    public virtual TcsFiltro IdFiltroNavigation { get; set; } = null!;

    public virtual TcsPerfil IdPerfilNavigation { get; set; } = null!;
}
