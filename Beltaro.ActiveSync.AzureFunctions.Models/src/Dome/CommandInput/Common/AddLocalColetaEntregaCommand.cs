/*
 * Carries the pickup and delivery places as one flat JSON object for Newtonsoft.Json. Each
 * property maps to a fixed camelCase key through its JsonProperty attribute, and the two places
 * use parallel members told apart by a Coleta or Entrega suffix.
 */
using Newtonsoft.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common
{
    /// <summary>
    /// Pickup and delivery place of a fiscal document, each with its contributor ids and address.
    /// </summary>
    public class AddLocalColetaEntregaCommand
    {
        /// <summary>
        /// Nullable, so a missing or null key deserializes to null rather than 0. It is the only
        /// member not tied to either place, so it covers both.
        /// </summary>
        [JsonProperty("tipoTransporte")]
        public int? TipoTransporte { get; set; }

        /// <summary>
        /// The JsonProperty name, not the C# name, is the wire key: renaming the property leaves
        /// the JSON unchanged, but editing the attribute changes the key read and written.
        /// </summary>
        [JsonProperty("municipioColetaCodigoIBGE")]
        public int? MunicipioColetaCodigoIBGE { get; set; }

        [JsonProperty("inscricaoEstadualContribuinteColeta")]
        public string? InscricaoEstadualContribuinteColeta { get; set; }

        [JsonProperty("cnpjContribuinteColeta")]
        public string? CnpjContribuinteColeta { get; set; }

        /// <summary>
        /// The pickup CPF key is "cpfContribuinte", without the Coleta suffix its neighbours carry,
        /// while the delivery one is "cpfContribuinteEntrega"; anything that maps by key must use
        /// these exact strings.
        /// </summary>
        [JsonProperty("cpfContribuinte")]
        public string? CpfContribuinte { get; set; }

        [JsonProperty("nomeColeta")]
        public string? NomeColeta { get; set; }

        [JsonProperty("enderecoColeta")]
        public string? EnderecoColeta { get; set; }

        [JsonProperty("numeroColeta")]
        public string? NumeroColeta { get; set; }

        [JsonProperty("complementoColeta")]
        public string? ComplementoColeta { get; set; }

        [JsonProperty("bairroColeta")]
        public string? BairroColeta { get; set; }

        /// <summary>
        /// Postal code, phone and e-mail are text, so leading zeros and formatting characters pass
        /// through unchanged.
        /// </summary>
        [JsonProperty("cepColeta")]
        public string? CepColeta { get; set; }

        [JsonProperty("telefoneColeta")]
        public string? TelefoneColeta { get; set; }

        [JsonProperty("emailColeta")]
        public string? EmailColeta { get; set; }

        [JsonProperty("municipioEntregaCodigoIBGE")]
        public int? MunicipioEntregaCodigoIBGE { get; set; }

        [JsonProperty("inscricaoEstadualContribuinteEntrega")]
        public string? InscricaoEstadualContribuinteEntrega { get; set; }

        [JsonProperty("cnpjContribuinteEntrega")]
        public string? CnpjContribuinteEntrega { get; set; }

        [JsonProperty("cpfContribuinteEntrega")]
        public string? CpfContribuinteEntrega { get; set; }

        [JsonProperty("nomeEntrega")]
        public string? NomeEntrega { get; set; }

        [JsonProperty("enderecoEntrega")]
        public string? EnderecoEntrega { get; set; }

        [JsonProperty("numeroEntrega")]
        public string? NumeroEntrega { get; set; }

        [JsonProperty("complementoEntrega")]
        public string? ComplementoEntrega { get; set; }

        [JsonProperty("bairroEntrega")]
        public string? BairroEntrega { get; set; }

        [JsonProperty("cepEntrega")]
        public string? CepEntrega { get; set; }

        [JsonProperty("telefoneEntrega")]
        public string? TelefoneEntrega { get; set; }

        [JsonProperty("emailEntrega")]
        public string? EmailEntrega { get; set; }
    }
}
