/*
 * Carrier party data with the same JSON field names as AddParceiroCommand but without its
 * validation members, so there is no ValidationResult or IsValid here. Its works list reuses
 * AddObraCommand.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddTransportadoraCommand
{
    [JsonProperty("codigo")]
    public string? Codigo { get; set; }

    [JsonProperty("nome")]
    public string? Nome { get; set; }

    [JsonProperty("nomeFantasia")]
    public string? NomeFantasia { get; set; }

    [JsonProperty("cnpj")]
    public string? Cnpj { get; set; }

    [JsonProperty("cpf")]
    public string? Cpf { get; set; }

    [JsonProperty("inscricaoEstadual")]
    public string? InscricaoEstadual { get; set; }

    [JsonProperty("inscricaoMunicipal")]
    public string? InscricaoMunicipal { get; set; }

    [JsonProperty("inscricaoSuframa")]
    public string? InscricaoSuframa { get; set; }

    /// <summary>
    /// CodigoCNAE stays nullable here, as in AddParceiroCommand.
    /// </summary>
    [JsonProperty("codigoCNAE")]
    public int? CodigoCNAE { get; set; }

    /// <summary>
    /// IndCPRB, PaisCodigoIBGE and MunicipioCodigoIBGE are non-nullable here, unlike in
    /// AddParceiroCommand, so they always carry a value and default to 0 when never assigned.
    /// </summary>
    [JsonProperty("indCPRB")]
    public int IndCPRB { get; set; }

    [JsonProperty("endereco")]
    public string? Endereco { get; set; }

    [JsonProperty("numero")]
    public string? Numero { get; set; }

    [JsonProperty("complemento")]
    public string? Complemento { get; set; }

    [JsonProperty("bairro")]
    public string? Bairro { get; set; }

    [JsonProperty("cep")]
    public string? Cep { get; set; }

    [JsonProperty("paisCodigoIBGE")]
    public int PaisCodigoIBGE { get; set; }

    [JsonProperty("municipioCodigoIBGE")]
    public int MunicipioCodigoIBGE { get; set; }

    [JsonProperty("ddd")]
    public string? Ddd { get; set; }

    [JsonProperty("telefone")]
    public string? Telefone { get; set; }

    [JsonProperty("email")]
    public string? Email { get; set; }

    [JsonProperty("obras")]
    public List<AddObraCommand>? Obras { get; set; }

    /// <summary>
    /// TipoParceiro is also a plain int and defaults to 0 when unset.
    /// </summary>
    [JsonProperty("tipoParceiro")]
    public int TipoParceiro { get; set; }
}
