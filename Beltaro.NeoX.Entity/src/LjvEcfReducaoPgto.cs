/*
 * Represents one Pgto line of an LjvEcfReducao, positioned by the byte SeqPgto, with DescPgto and
 * a nullable ValorPgto.
 */
namespace Beltaro.NeoX.Entity;

public class LjvEcfReducaoPgto
{
    public int IdBeltaro { get; set; }

    public byte SeqPgto { get; set; }

    public string DescPgto { get; set; } = null!;

    public decimal? ValorPgto { get; set; }

    public long IdEcfReducao { get; set; }

    public long IdReducaoPgto { get; set; }

    public virtual LjvEcfReducao IdEcfReducaoNavigation { get; set; } = null!;
}
