/*
 * Stores an invoice's XML text and a return email, both nullable, per branch, number and series.
 */
namespace Beltaro.TeltaRen.Entity;

public partial class LojaNotaFiscalXml
{
    public string CodigoFilial { get; set; } = null!;

    public string NfNumero { get; set; } = null!;

    public string SerieNf { get; set; } = null!;

    public string? EmailRetorno { get; set; }

    public string? XmlNf { get; set; }
}
