/*
 * Derives from LoteIntegracao and returns CodEpc as Id. System.Text.Json reads and writes CodEpc
 * under the name CODEPC.
 */
using System.Text.Json.Serialization;
using Beltaro.TeltaRen.Domain.Abstraction.Commands;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class TagRfidChangeTrackQueryResult : LoteIntegracao
    {
        [JsonPropertyName("CODEPC")]
        public string CodEpc { get; set; }

        public override string Id => CodEpc;
    }
}
