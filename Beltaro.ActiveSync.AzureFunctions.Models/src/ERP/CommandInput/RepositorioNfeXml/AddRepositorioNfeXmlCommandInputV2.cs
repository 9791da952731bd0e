/*
 * Second input shape for the NfeXml repository, still wrapped in Input, which adds conversion
 * factors, payment text, a content type and an optional EntradasCommand. RepositorioNfeXmlFatores
 * starts as an empty list, so callers can add to it without a null check.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.RepositorioNfeXml;

public class AddRepositorioNfeXmlCommandInputV2
{
    public AddRepositorioNfeXmlInputDataV2 Input { get; set; }
}

public class AddRepositorioNfeXmlInputDataV2 : AddRepositorioNfeXmlInputData
{
    public List<RepositorioNfeXmlFatoresCommand> RepositorioNfeXmlFatores { get; set; } = new List<RepositorioNfeXmlFatoresCommand>();
    public string CondicaoPgto { get; set; }
    public string InfoPgto { get; set; }
    public string TipoConteudo { get; set; }
    public EntradasCommand EntradasCmd { get; set; }
}
