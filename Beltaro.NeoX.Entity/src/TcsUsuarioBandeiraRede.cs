namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa de Usuario x Bandeira(Rede).
/// </summary>
public partial class TcsUsuarioBandeiraRede
{
    /// <summary>
    /// Together with IdUsuario this forms the pair that links one user to one card network.
    /// </summary>
    public int IdBandeiraRede { get; set; }

    public long IdUsuario { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required relation, loaded by the ORM.
    /// </summary>
    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    /// <summary>
    /// Required relation back to the user.
    /// </summary>
    public virtual TcsUsuario IdUsuarioNavigation { get; set; } = null!;
}
