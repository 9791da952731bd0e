/*
 * Pairs one fiscal observation with a list of AddDetalheCommand entries; both are nullable, so
 * either may be absent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome.CommandInput.Common;

public class AddObservacoCommand
{
    [JsonProperty("observacaoLancamentoFiscal")]
    public AddObservacaoLancamentoFiscalCommand? ObservacaoLancamentoFiscal { get; set; }

    [JsonProperty("detalhes")]
    public List<AddDetalheCommand>? Detalhes { get; set; }
}
