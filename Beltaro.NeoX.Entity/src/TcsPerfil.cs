using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela de cadastro de perfis utilizado dentro da gerenciador de perfis no produto.
/// </summary>
public partial class TcsPerfil
{
    /// <summary>
    /// Every collection starts empty rather than null, so code can add related rows to a new
    /// profile without checking for null first.
    /// </summary>
    public TcsPerfil()
    {
        LcfOperacaoPerfils = new HashSet<LcfOperacaoPerfil>();
        TcsLayoutPerfils = new HashSet<TcsLayoutPerfil>();
        TcsObjetoPermissaos = new HashSet<TcsObjetoPermissao>();
        TcsPerfilBandeiraRedes = new HashSet<TcsPerfilBandeiraRede>();
        TcsPerfilFilials = new HashSet<TcsPerfilFilial>();
        TcsPerfilRegraColunas = new HashSet<TcsPerfilRegraColuna>();
        TcsPerfilRegraModulos = new HashSet<TcsPerfilRegraModulo>();
        TcsPerfilRegraTransacaos = new HashSet<TcsPerfilRegraTransacao>();
        TcsPerfilTransacaoFiltros = new HashSet<TcsPerfilTransacaoFiltro>();
        TcsUsuarioPerfils = new HashSet<TcsUsuarioPerfil>();
        TcsUsuarioTransacaoFiltros = new HashSet<TcsUsuarioTransacaoFiltro>();
    }

    /// <summary>
    /// Primary key shared by all the TcsPerfil* association rows and by TcsUsuarioPerfil.
    /// </summary>
    public long IdPerfil { get; set; }

    /// <summary>
    /// Declared non-nullable but initialised with null!, so a value must be assigned before saving.
    /// </summary>
    public string DescPerfil { get; set; } = null!;

    /// <summary>
    /// Identifica que se o perfil foi criado pela Beltaro, estes são mantidos na release e não são ignorados quando o produt dispara a atualização automática de permissões.
    /// </summary>
    public bool IndicaPerfilBeltaro { get; set; }

    /// <summary>
    /// Identifica se o tipo de integração com o Active/Ldap.
    /// </summary>
    public string? PerfilAutenticacao { get; set; }

    /// <summary>
    /// Identifica que se está inativo.
    /// </summary>
    public bool Inativo { get; set; }

    /// <summary>
    /// Código vindo do Banco para eventualidades de Prod/Demo.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Identifica o grupo da franquia que acessa a instância.
    /// </summary>
    public int? IdMelraviaFranquia { get; set; }

    /// <summary>
    /// Armazena o ID_PERFIL Corporativo, que foi herdado. (NULLABLE)
    /// </summary>
    public long? IdPerfilOrigem { get; set; }

    /// <summary>
    /// Stays null when IdMelraviaFranquia is null.
    /// </summary>
    public virtual TbcGrupoEconomico? IdMelraviaFranquiaNavigation { get; set; }

    /// <summary>
    /// Filled by the ORM when the relation is loaded; an empty set can mean the relation was not
    /// loaded, not that no rows exist.
    /// </summary>
    public virtual ICollection<LcfOperacaoPerfil> LcfOperacaoPerfils { get; set; }

    public virtual ICollection<TcsLayoutPerfil> TcsLayoutPerfils { get; set; }

    public virtual ICollection<TcsObjetoPermissao> TcsObjetoPermissaos { get; set; }

    public virtual ICollection<TcsPerfilBandeiraRede> TcsPerfilBandeiraRedes { get; set; }

    public virtual ICollection<TcsPerfilFilial> TcsPerfilFilials { get; set; }

    public virtual ICollection<TcsPerfilRegraColuna> TcsPerfilRegraColunas { get; set; }

    public virtual ICollection<TcsPerfilRegraModulo> TcsPerfilRegraModulos { get; set; }

    public virtual ICollection<TcsPerfilRegraTransacao> TcsPerfilRegraTransacaos { get; set; }

    public virtual ICollection<TcsPerfilTransacaoFiltro> TcsPerfilTransacaoFiltros { get; set; }

    public virtual ICollection<TcsUsuarioPerfil> TcsUsuarioPerfils { get; set; }

    public virtual ICollection<TcsUsuarioTransacaoFiltro> TcsUsuarioTransacaoFiltros { get; set; }
}
