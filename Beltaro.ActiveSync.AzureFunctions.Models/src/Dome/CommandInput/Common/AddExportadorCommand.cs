/*
 * Describes an exporting partner for JSON: identity and registrations, CNAE and CPRB indicators, a
 * flat address with IBGE country and municipality codes, phone, email, a list of obras and a
 * partner type. Its properties and keys match AddFabricanteCommand one for one, so the same JSON
 * object binds to either.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    public class AddExportadorCommand
    {
        [JsonProperty("codigo")]
        public string Codigo { get; set; }

        [JsonProperty("nome")]
        public string Nome { get; set; }

        [JsonProperty("nomeFantasia")]
        public string NomeFantasia { get; set; }

        /// <summary>
        /// Cnpj and Cpf are independent strings, so both may be null or both may be set, and this
        /// class accepts either case.
        /// </summary>
        [JsonProperty("cnpj")]
        public string Cnpj { get; set; }

        [JsonProperty("cpf")]
        public string Cpf { get; set; }

        [JsonProperty("inscricaoEstadual")]
        public string InscricaoEstadual { get; set; }

        [JsonProperty("inscricaoMunicipal")]
        public string InscricaoMunicipal { get; set; }

        [JsonProperty("inscricaoSuframa")]
        public string InscricaoSuframa { get; set; }

        [JsonProperty("codigoCNAE")]
        public int? CodigoCNAE { get; set; }

        [JsonProperty("indCPRB")]
        public int? IndCPRB { get; set; }

        [JsonProperty("endereco")]
        public string Endereco { get; set; }

        [JsonProperty("numero")]
        public string Numero { get; set; }

        [JsonProperty("complemento")]
        public string Complemento { get; set; }

        [JsonProperty("bairro")]
        public string Bairro { get; set; }

        [JsonProperty("cep")]
        public string Cep { get; set; }

        [JsonProperty("paisCodigoIBGE")]
        public int? PaisCodigoIBGE { get; set; }

        [JsonProperty("municipioCodigoIBGE")]
        public int? MunicipioCodigoIBGE { get; set; }

        [JsonProperty("ddd")]
        public string Ddd { get; set; }

        [JsonProperty("telefone")]
        public string Telefone { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Binds a JSON array; a missing key leaves the list null rather than empty.
        /// </summary>
        [JsonProperty("obras")]
        public List<AddObraCommand> Obras { get; set; }

        /// <summary>
        /// The only non-nullable value field: a missing key gives 0 and a JSON null fails
        /// deserialization.
        /// </summary>
        [JsonProperty("tipoParceiro")]
        public int TipoParceiro { get; set; }
    }
}
