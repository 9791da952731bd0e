/*
 * Holds access data for one LjvGiftCardParceiro at one LjvLoja. LoginAcesso, SenhaAcesso and
 * CodigoLojista are nullable, beside the partner's non-nullable defaults, and there is an Inativo
 * flag.
 */
namespace Beltaro.NeoX.Entity;

public class LjvGiftCardParceiroAcesso
{
    public int IdBeltaro { get; set; }

    public int IdParceiroAcesso { get; set; }

    public short IdGiftCardParceiro { get; set; }

    public int IdLoja { get; set; }

    public string? LoginAcesso { get; set; }

    public string? SenhaAcesso { get; set; }

    public string? CodigoLojista { get; set; }

    public bool Inativo { get; set; }

    public virtual LjvGiftCardParceiro IdGiftCardParceiroNavigation { get; set; } = null!;

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
}
