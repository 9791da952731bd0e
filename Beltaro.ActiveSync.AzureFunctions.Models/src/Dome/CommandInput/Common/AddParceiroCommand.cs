/*
 * JSON payload describing a business partner: identity documents, registrations, address, contact
 * details, a list of AddObraCommand works and a partner type, with validation through
 * AddParceiroValidation. ValidationResult and IsValid carry JsonIgnore, so neither appears in the
 * serialized payload.
 */
using Beltaro.ActiveSync.AzureFunctions.Models.Models.Validation.Dome;
using FluentValidation.Results;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddParceiroCommand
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

    [JsonProperty("codigoCNAE")]
    public int? CodigoCNAE { get; set; }

    /// <summary>
    /// IndCPRB and the two IBGE codes are nullable here, unlike in AddTransportadoraCommand, so
    /// they may be left unset.
    /// </summary>
    [JsonProperty("indCPRB")]
    public int? IndCPRB { get; set; }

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
    public int? PaisCodigoIBGE { get; set; }

    [JsonProperty("municipioCodigoIBGE")]
    public int? MunicipioCodigoIBGE { get; set; }

    [JsonProperty("ddd")]
    public string? Ddd { get; set; }

    [JsonProperty("telefone")]
    public string? Telefone { get; set; }

    [JsonProperty("email")]
    public string? Email { get; set; }

    [JsonProperty("obras")]
    public List<AddObraCommand>? Obras { get; set; }

    [JsonProperty("tipoParceiro")]
    public int TipoParceiro { get; set; }

    /// <summary>
    /// Null until IsValid is first read; after that it holds the outcome of the latest validation
    /// run.
    /// </summary>
    [JsonIgnore]
    public ValidationResult? ValidationResult { get; set; }

    [JsonIgnore]
    public bool IsValid
    {
        // Each read builds a new AddParceiroValidation, validates the current property values,
        // overwrites ValidationResult with the outcome and returns its IsValid flag, so reading
        // the property has a side effect and reflects any edits made since the previous read.
        get
        {
            var addProdutoValidator = new AddParceiroValidation();
            ValidationResult = addProdutoValidator.Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
