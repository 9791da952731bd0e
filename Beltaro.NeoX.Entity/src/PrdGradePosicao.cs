/*
 * Places one TcsAtributo at a byte Posicao within a PrdGrade, so one grade can hold at most 256
 * distinct position values, 0 to 255.
 */
namespace Beltaro.NeoX.Entity;

public class PrdGradePosicao
{
    public int IdBeltaro { get; set; }

    public int IdGrade { get; set; }

    public int IdGradePosicao { get; set; }

    public int IdAtributo { get; set; }

    public byte Posicao { get; set; }

    public virtual TcsAtributo IdAtributoNavigation { get; set; } = null!;

    public virtual PrdGrade IdGradeNavigation { get; set; } = null!;
}
