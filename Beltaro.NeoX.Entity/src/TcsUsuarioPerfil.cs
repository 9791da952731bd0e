namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela que representa os perfis associados a um usuário.
/// </summary>
public partial class TcsUsuarioPerfil
{
    /// <summary>
    /// Identificador único do perfil associado ao usuario.
    /// </summary>
    public long IdTcsUsuarioPerfil { get; set; }

    /// <summary>
    /// Controle de sincronismo com RM.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Identificador do perfil associado. 
    /// </summary>
    public long IdPerfil { get; set; }

    /// <summary>
    /// Identificador do usuario que faz vinculo com o perfil.
    /// </summary>
    public long IdUsuario { get; set; }

    /// <summary>
    /// Required relation to the linked profile.
    /// </summary>
    public virtual TcsPerfil IdPerfilNavigation { get; set; } = null!;

    /// <summary>
    /// Required relation to the linked user.
    /// </summary>
    public virtual TcsUsuario IdUsuarioNavigation { get; set; } = null!;
}
