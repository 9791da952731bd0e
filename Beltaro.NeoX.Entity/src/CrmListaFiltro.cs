/*
 * Holds one string filter parameter for a CrmListum, linked through IdLista.
 */
namespace Beltaro.NeoX.Entity;

public class CrmListaFiltro
{
    public int IdBeltaro { get; set; }

    public int IdListaFiltro { get; set; }

    public int IdLista { get; set; }

    public string ParametroFiltro { get; set; } = null!;

    public virtual CrmListum IdListaNavigation { get; set; } = null!;
}
