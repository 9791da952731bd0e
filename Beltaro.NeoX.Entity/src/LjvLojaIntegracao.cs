/*
 * Links one store to one TcsSistemaIntegracao with an inactive flag. Unlike the other entities
 * shown, it has an explicit empty constructor and no IdBeltaro.
 */
namespace Beltaro.NeoX.Entity;

public partial class LjvLojaIntegracao
{
    public LjvLojaIntegracao() { }

    public int IdLojaIntegracao { get; set; }

    public int IdSistemaIntegracao { get; set; }

    public int IdLoja { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Pairs with IdLoja, although it is not named IdLojaNavigation. It is the inverse of
    /// LjvLoja.LjvLojaIntegracaoList.
    /// </summary>
    public virtual LjvLoja IdLjvLoja { get; set; } = null!;

    public virtual TcsSistemaIntegracao IdTcsSistemaIntegracaoNavigation { get; set; } = null!;
}
