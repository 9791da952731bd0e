/*
 * Same shape as PrdItemFiscalCest but keyed to a SKU with a long key. It has a required code
 * reference and nullable IdOperacao, IdFinalidade and IdUf, and IdUf has no reference object.
 */
namespace Beltaro.NeoX.Entity;

public class PrdSkuCest
{
    public int IdBeltaro { get; set; }

    public long IdSkuCest { get; set; }

    public int IdSku { get; set; }

    public short? IdOperacao { get; set; }

    public short? IdFinalidade { get; set; }

    public short? IdUf { get; set; }

    public int IdCest { get; set; }

    public virtual LcfCodEspecificadorSt IdCestNavigation { get; set; } = null!;

    public virtual LcfFinalidade? IdFinalidadeNavigation { get; set; }

    public virtual LcfOperacao? IdOperacaoNavigation { get; set; }

    public virtual PrdSkuProduto IdSkuNavigation { get; set; } = null!;
}
