/*
 * Represents one NaoFiscal line of an LjvEcfReducao, positioned by the byte SeqNaoFiscal, with the
 * bool IndicaSaida and a DescNaoFiscal. ValorNaoFiscal and ContadorNaoFiscal may be null.
 */
namespace Beltaro.NeoX.Entity;

public class LjvEcfReducaoNaoFiscal
{
    public int IdBeltaro { get; set; }

    public byte SeqNaoFiscal { get; set; }

    public bool IndicaSaida { get; set; }

    public string DescNaoFiscal { get; set; } = null!;

    public decimal? ValorNaoFiscal { get; set; }

    public int? ContadorNaoFiscal { get; set; }

    public long IdEcfReducao { get; set; }

    public long IdReducaoNaoFiscal { get; set; }

    public virtual LjvEcfReducao IdEcfReducaoNavigation { get; set; } = null!;
}
