/*
 * Stores one value for a definition under IdChave, optionally tied to a specific attribute as
 * well.
 */
namespace Beltaro.NeoX.Entity;

public class TcsAtributoValor
{
    public int IdBeltaro { get; set; }

    public int IdAtributoValor { get; set; }

    public int IdAtributoDefinicao { get; set; }

    public int IdChave { get; set; }

    public string ValorAtributo { get; set; }

    /// <summary>
    /// Nullable, so a value can belong to a definition without naming any one attribute.
    /// </summary>
    public int? IdAtributo { get; set; }

    public bool Inativa { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; }

    public virtual TcsAtributo IdAtributoNavigation { get; set; }
}
