namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela associativa de Perfis x Bandeira(Rede).
/// </summary>
public partial class TcsPerfilBandeiraRede
{
    /// <summary>
    /// Together with IdPerfil this forms the pair that links one profile to one card network.
    /// </summary>
    public int IdBandeiraRede { get; set; }

    public long IdPerfil { get; set; }

    /// <summary>
    /// Unlike TcsPerfilFilial, this class has no surrogate key of its own.
    /// </summary>
    public int IdBeltaro { get; set; }

    /// <summary>
    /// Initialised with null! only to satisfy nullable analysis; it holds a value once the relation
    /// is loaded.
    /// </summary>
    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual TcsPerfil IdPerfilNavigation { get; set; } = null!;
}
