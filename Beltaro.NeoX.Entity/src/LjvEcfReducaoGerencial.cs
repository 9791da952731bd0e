/*
 * Represents one Gerencial line of an LjvEcfReducao, linked back by IdEcfReducao. Its position is
 * the byte SeqGerencial (0 to 255) and it stores DescGerencial with ContadorGerencial.
 */
namespace Beltaro.NeoX.Entity;

public class LjvEcfReducaoGerencial
{
    public int IdBeltaro { get; set; }

    public byte SeqGerencial { get; set; }

    public string DescGerencial { get; set; } = null!;

    public int ContadorGerencial { get; set; }

    public long IdEcfReducao { get; set; }

    public long IdReducaoGerencial { get; set; }

    public virtual LjvEcfReducao IdEcfReducaoNavigation { get; set; } = null!;
}
