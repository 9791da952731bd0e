/*
 * Links an LjvEvento to a StkRomaneio, with IdStkRomaneioOrigem as an optional second StkRomaneio.
 * Both navigations share that type, so only their key properties tell them apart.
 */
namespace Beltaro.NeoX.Entity;

public class LjvEventoRomaneio
{
    public int IdBeltaro { get; set; }

    public long IdEventoRomaneio { get; set; }

    public long IdEvento { get; set; }

    public long IdStkRomaneio { get; set; }

    public long? IdStkRomaneioOrigem { get; set; }

    public virtual LjvEvento IdEventoNavigation { get; set; } = null!;

    public virtual StkRomaneio IdStkRomaneioNavigation { get; set; } = null!;

    public virtual StkRomaneio? IdStkRomaneioOrigemNavigation { get; set; }
}
