/*
 * Carries a barcode, supplier item code, unit and nullable tax-unit conversion factor, without
 * mapping attributes.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public class RepositorioNfeXmlFatoresCommand
{
    public string? CodigoBarra { get; set; }
    public string? CodigoItemFornecedor { get; set; }
    public decimal? FatorConversaoUnidadeTributaria { get; set; }
    public string? Unidade { get; set; }
}
