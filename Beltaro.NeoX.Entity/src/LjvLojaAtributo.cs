/*
 * Stores one attribute value for a store. IdAtributoDefinicao is required, while both IdAtributo
 * and ValorInformado are nullable, so the type enforces neither of them being set.
 */
namespace Beltaro.NeoX.Entity;

public partial class LjvLojaAtributo
{
    public int IdBeltaro { get; set; }

    public int IdLjvLojaAtributo { get; set; }

    public int IdLoja { get; set; }

    public int IdAtributoDefinicao { get; set; }

    public int? IdAtributo { get; set; }

    public string? ValorInformado { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; } = null!;

    public virtual TcsAtributo? IdAtributoNavigation { get; set; }

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
}
