/*
 * Input for storing one NfeXml document in the repository, wrapped in an Input property. ChaveNfe
 * and ConteudoNfe start as empty strings, so they hold no null unless one is set.
 */
using System;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.CommandInput.RepositorioNfeXml;

public class AddRepositorioNfeXmlCommandInput
{
    public AddRepositorioNfeXmlInputData Input { get; set; }
}

public class AddRepositorioNfeXmlInputData
{
    public int IdOperacaoFinalidade { get; set; }
    public bool MovimentaEstoque { get; set; }
    public string CodEmissor { get; set; }
    public string CodDestinatario { get; set; }
    public string ChaveNfe { get; set; } = string.Empty;
    public string ConteudoNfe { get; set; } = string.Empty;
    public DateTime? DataEntradaSaida { get; set; }
}
