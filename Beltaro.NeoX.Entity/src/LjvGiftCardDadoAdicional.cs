/*
 * Holds one extra field attached to an LjvGiftCardTransacao: a Codigo, Texto, Tipo and the entered
 * Valor.
 */
namespace Beltaro.NeoX.Entity;

public class LjvGiftCardDadoAdicional
{
    public int IdBeltaro { get; set; }

    public int IdGiftCardDadoAdicional { get; set; }

    public int IdGiftCardTransacao { get; set; }

    public short Codigo { get; set; }

    public string Texto { get; set; } = null!;

    public string Tipo { get; set; } = null!;

    /// <summary>
    /// TamanhoMinimo, TamanhoMaximo and Obrigatorio are only stored, and nothing in this class
    /// checks Valor against them.
    /// </summary>
    public short? TamanhoMinimo { get; set; }

    public short? TamanhoMaximo { get; set; }

    public bool? Obrigatorio { get; set; }

    public string Valor { get; set; } = null!;

    public virtual LjvGiftCardTransacao IdGiftCardTransacaoNavigation { get; set; } = null!;
}
