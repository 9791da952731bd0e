/*
 * Abstract base that carries the shared JSON-mapped identifiers of LoteIntegracao records; each
 * subclass must supply Id.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands;

public abstract class LoteIntegracao
{
    [JsonPropertyName("id")]
    public abstract string Id { get; }
    [JsonPropertyName("idIntegracao")]
    public int IdIntegracao { get; set; }
    [JsonPropertyName("idLote")]
    public Guid IdLote { get; set; }
    [JsonPropertyName("versao")]
    public long Versao { get; set; }
    [JsonPropertyName("idBeltaro")]
    public int IdBeltaro { get; set; }
    [JsonPropertyName("idMelravia")]
    public int IdMelravia { get; set; }
}
