/*
 * One conversion-factor entry for an NfeXml item, listed in
 * AddRepositorioNfeXmlInputDataV2.RepositorioNfeXmlFatores.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class RepositorioNfeXmlFatoresCommand
{
    public string CodigoBarra { get; set; }

    public string CodigoItemFornecedor { get; set; }

    public decimal? FatorConversaoUnidadeTributaria { get; set; }

    public string Unidade { get; set; }
}
