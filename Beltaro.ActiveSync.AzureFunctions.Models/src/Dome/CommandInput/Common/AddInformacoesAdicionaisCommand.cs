/*
 * Carries extra information for an item: one AddInformacaoComplementarCommand, free text, several
 * lists of referenced records and a LocalColetaEntrega object. AddItemCommand and
 * AddItemDetalheCommand each hold a list of these.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddInformacoesAdicionaisCommand
    {

        [JsonProperty("informacaoComplementar")]
        public AddInformacaoComplementarCommand InformacaoComplementar { get; set; }

        [JsonProperty("descricaoComplementar")]
        public string DescricaoComplementar { get; set; }

        /// <summary>
        /// These lists are null, not empty, unless the caller or the JSON supplies them, so code
        /// that reads them must check for null before iterating.
        /// </summary>
        [JsonProperty("processosReferenciados")]
        public List<AddProcessosReferenciadoCommand> ProcessosReferenciados { get; set; }

        [JsonProperty("documentosArrecadacaoReferenciados")]
        public List<AddDocumentosArrecadacaoReferenciadoCommand> DocumentosArrecadacaoReferenciados { get; set; }

        [JsonProperty("documentosFiscaisReferenciados")]
        public List<AddDocumentosFiscaisReferenciadoCommand> DocumentosFiscaisReferenciados { get; set; }

        [JsonProperty("cuponsFiscaisReferenciados")]
        public List<AddCuponsFiscaisReferenciadoCommand> CuponsFiscaisReferenciados { get; set; }

        [JsonProperty("localColetaEntrega")]
        public AddLocalColetaEntregaCommand LocalColetaEntrega { get; set; }
    }
}
