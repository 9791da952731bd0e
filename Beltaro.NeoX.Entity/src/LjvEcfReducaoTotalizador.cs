/*
 * Represents one Totalizador line of an LjvEcfReducao, positioned by SeqTotalizador, with
 * LegendaTotalizador and a nullable ValorTotalizador.
 */
namespace Beltaro.NeoX.Entity;

public class LjvEcfReducaoTotalizador
{
    public int IdBeltaro { get; set; }

    public string LegendaTotalizador { get; set; } = null!;

    public decimal? ValorTotalizador { get; set; }

    public byte SeqTotalizador { get; set; }

    /// <summary>
    /// IdImposto and AliquotaImposto are both nullable, and IdImposto pairs with the optional
    /// LcfImposto navigation.
    /// </summary>
    public short? IdImposto { get; set; }

    public decimal? AliquotaImposto { get; set; }

    public long IdEcfReducao { get; set; }

    public long IdReducaoTotalizador { get; set; }

    public virtual LjvEcfReducao IdEcfReducaoNavigation { get; set; } = null!;

    public virtual LcfImposto? IdImpostoNavigation { get; set; }
}
