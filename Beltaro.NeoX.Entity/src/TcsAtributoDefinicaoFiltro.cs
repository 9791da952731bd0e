/*
 * Links two TcsAtributoDefinicao rows, one as the definition and one as its filter, each with its
 * own navigation member.
 */
namespace Beltaro.NeoX.Entity;

public class TcsAtributoDefinicaoFiltro
{
    public int IdBeltaro { get; set; }

    public int IdAtributoDefinicao { get; set; }

    public int IdAtributoDefinicaoFiltro { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoFiltroNavigation { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; }
}
