/*
 * Describes one EAN code of an LjvGiftCardParceiro, with DescEan, CodTipoCartao, an optional
 * IdServicoParceiro and three behaviour flags.
 */
namespace Beltaro.NeoX.Entity;

public class LjvGiftCardEan
{
    public int IdBeltaro { get; set; }

    public int IdLjvGiftCardEan { get; set; }

    public short IdGiftCardParceiro { get; set; }

    public string CodigoEan { get; set; } = null!;

    public string DescEan { get; set; } = null!;

    /// <summary>
    /// These three flags are bool?, so null is a third state that must be handled apart from false.
    /// </summary>
    public bool? AtivacaoSemValor { get; set; }

    public bool? ResgateSemValor { get; set; }

    public bool? ResgateDesconto { get; set; }

    public string CodTipoCartao { get; set; } = null!;

    public short? IdServicoParceiro { get; set; }

    public virtual LjvGiftCardParceiro IdGiftCardParceiroNavigation { get; set; } = null!;
}
