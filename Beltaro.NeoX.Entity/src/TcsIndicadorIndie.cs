/*
 * Stores one index band of a TcsIndicadorMedidum, bounded by a lower and upper decimal limit, with
 * an optional target flag and an optional Rgb value.
 */
namespace Beltaro.NeoX.Entity;

public class TcsIndicadorIndie
{
    public long IdIndiceMedida { get; set; }

    public long IdIndicadorMedida { get; set; }

    public string CodIndiceMedida { get; set; }

    public string DescIndiceMedida { get; set; }

    /// <summary>
    /// Decimal keeps limit fractions exact, with no binary rounding.
    /// </summary>
    public decimal LimiteInferior { get; set; }

    public decimal LimiteSuperior { get; set; }

    /// <summary>
    /// Nullable bool, so a band can be marked yes, no or left unset.
    /// </summary>
    public bool? IndicaMedidaAlvo { get; set; }

    public int? Rgb { get; set; }

    public int IdBeltaro { get; set; }

    public virtual TcsIndicadorMedidum IdIndicadorMedidaNavigation { get; set; }
}
