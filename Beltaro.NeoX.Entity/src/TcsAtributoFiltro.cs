/*
 * Links two TcsAtributo rows, one as the filter and one as the filtered attribute, with an
 * optional Ordem.
 */
namespace Beltaro.NeoX.Entity;

public class TcsAtributoFiltro
{
    public int IdBeltaro { get; set; }

    public int IdAtributoFiltro { get; set; }

    public int IdAtributo { get; set; }

    /// <summary>
    /// Nullable, so a link may carry no order.
    /// </summary>
    public short? Ordem { get; set; }

    public virtual TcsAtributo IdAtributoFiltroNavigation { get; set; }

    public virtual TcsAtributo IdAtributoNavigation { get; set; }
}
