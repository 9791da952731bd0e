namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela que armazena as preferências de usuario.
/// </summary>
public partial class TcsUsuarioPreferencia
{
    /// <summary>
    /// Identificador da preferência do usuario.
    /// </summary>
    public long IdPreferencia { get; set; }

    /// <summary>
    /// The user who owns the preference; with Code it names a single setting.
    /// </summary>
    public long IdUsuario { get; set; }

    /// <summary>
    /// Código da preferência.
    /// </summary>
    public string Code { get; set; } = null!;

    /// <summary>
    /// Preferência do usuario em formato json.
    /// </summary>
    public string Preferencia { get; set; } = null!;

    /// <summary>
    /// Required relation back to the user.
    /// </summary>
    public virtual TcsUsuario IdUsuarioNavigation { get; set; } = null!;
}
