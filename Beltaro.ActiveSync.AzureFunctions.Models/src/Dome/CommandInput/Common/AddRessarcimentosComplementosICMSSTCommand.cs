/*
 * Groups five optional sub-commands for ICMS-ST reimbursement and complement data: last-entry
 * document, withholding document, complement, stock and restitution complement. Each is nullable,
 * so any subset can be sent.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddRessarcimentosComplementosICMSSTCommand
{
    [JsonProperty("documentoRelativoUltimaEntrada")]
    public AddDocumentoRelativoUltimaEntradaCommand? DocumentoRelativoUltimaEntrada { get; set; }

    [JsonProperty("documentoRetencao")]
    public AddDocumentoRetencaoCommand? DocumentoRetencao { get; set; }

    [JsonProperty("complemento")]
    public AddComplementoCommand? Complemento { get; set; }

    [JsonProperty("estoque")]
    public AddEstoqueCommand? Estoque { get; set; }

    [JsonProperty("complementoRestituicaoComplementacao")]
    public AddComplementoRestituicaoComplementacaoCommand? ComplementoRestituicaoComplementacao { get; set; }
}
