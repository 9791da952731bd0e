/*
 * Carries the same id and flag fields as LjvLojaIntegracaoView, plus a navigation to its own type.
 * The empty constructor leaves that navigation null, so building one does not recurse.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class TcsSistemaIntegracaoView
{
    public TcsSistemaIntegracaoView()
    {
    }

    public int IdLojaIntegracao { get; set; }
    public int IdSistemaIntegracao { get; set; }
    public int IdLoja { get; set; }
    public bool Inativo { get; set; }

    public virtual TcsSistemaIntegracaoView IdTcsSistemaIntegracaoNavigation { get; set; }
}
