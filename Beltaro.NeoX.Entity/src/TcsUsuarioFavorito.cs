namespace Beltaro.NeoX.Entity;

/// <summary>
/// Tabela utilizada para que usuários consigam definir transações, módulos, entre outros objetos do produto como favoritos.
/// </summary>
public partial class TcsUsuarioFavorito
{
    /// <summary>
    /// Primary key of the favourite.
    /// </summary>
    public long IdTcsUsuarioFavorito { get; set; }

    public long IdUsuario { get; set; }

    /// <summary>
    /// Required, while IdTransacao and IdModuloMenu are optional, so a favourite may point at just
    /// a module.
    /// </summary>
    public long IdModulo { get; set; }

    public long? IdTransacao { get; set; }

    public long? IdModuloMenu { get; set; }

    /// <summary>
    /// Sort order of the favourites, limited to 0 to 255 by the byte type.
    /// </summary>
    public byte OrdemNavegacao { get; set; }

    public int IdBeltaro { get; set; }

    public virtual TcsUsuario IdUsuarioNavigation { get; set; } = null!;
}
