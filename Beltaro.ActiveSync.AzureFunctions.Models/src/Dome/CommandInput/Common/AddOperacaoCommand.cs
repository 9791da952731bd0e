/*
 * Groups three optional lists of per-operation details, for weapons, medicines and vehicles; a
 * null list and an empty list are different values here.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddOperacaoCommand
{
    [JsonProperty("armas")]
    public List<AddArmaCommand>? Armas { get; set; }

    [JsonProperty("medicamentos")]
    public List<AddMedicamentoCommand>? Medicamentos { get; set; }

    [JsonProperty("veiculos")]
    public List<AddVeiculoCommand>? Veiculos { get; set; }
}
