using System.Text.Json;

namespace Beltaro.DataConnect.Monitoria.Entity.Model;

/// <summary>
/// Error report posted by a logic app: the batch id and the results of its steps, each one a
/// JSON object with name, status, code, outputs and error.
/// </summary>
public class LogErroLogicApp
{
    public Guid ID_LOTE { get; set; }
    public List<JsonElement> RESULT { get; set; }
}
