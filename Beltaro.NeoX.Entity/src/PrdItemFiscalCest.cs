/*
 * Maps a fiscal item to a code in LcfCodEspecificadorSt. Only IdCest and the item are required;
 * IdOperacao, IdFinalidade and IdUf are nullable, and IdUf has no reference object here.
 */
namespace Beltaro.NeoX.Entity;

public class PrdItemFiscalCest
{
    public int IdItemFiscalCest { get; set; }

    public int IdItemFiscal { get; set; }

    public short? IdOperacao { get; set; }

    public short? IdFinalidade { get; set; }

    public short? IdUf { get; set; }

    public int IdCest { get; set; }

    public virtual LcfCodEspecificadorSt IdCestNavigation { get; set; } = null!;

    public virtual LcfFinalidade? IdFinalidadeNavigation { get; set; }

    public virtual PrdItemFiscal IdItemFiscalNavigation { get; set; } = null!;

    public virtual LcfOperacao? IdOperacaoNavigation { get; set; }
}
