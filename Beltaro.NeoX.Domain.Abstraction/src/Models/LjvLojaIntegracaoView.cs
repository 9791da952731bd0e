/*
 * Links a store id to an integration-system id with an inactive flag; the system navigation starts
 * as an empty view and the store navigation starts as null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvLojaIntegracaoView
{
    public LjvLojaIntegracaoView()
    {
        this.IdTcsSistemaIntegracaoNavigation = new();
    }

    public int IdLojaIntegracao { get; set; }
    public int IdSistemaIntegracao { get; set; }
    public int IdLoja { get; set; }
    public bool Inativo { get; set; }
    public LjvLojaView? IdLjvLoja { get; set; }

    public TcsSistemaIntegracaoView IdTcsSistemaIntegracaoNavigation { get; set; }
}
