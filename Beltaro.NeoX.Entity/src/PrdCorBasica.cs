/*
 * Gives one TcsAtributo an optional second TcsAtributo as its group, a short Ordem and a nullable
 * int Rgb.
 */
namespace Beltaro.NeoX.Entity;

public class PrdCorBasica
{
    public int IdBeltaro { get; set; }

    public int IdCorAtributo { get; set; }

    public int? IdGrupoCorAtributo { get; set; }

    public short Ordem { get; set; }

    public int? Rgb { get; set; }

    public virtual TcsAtributo IdCorAtributoNavigation { get; set; } = null!;

    public virtual TcsAtributo? IdGrupoCorAtributoNavigation { get; set; }
}
