/*
 * Change-tracking record for a retail client, read from JSON where the client code arrives under
 * the upper-case key CODIGOCLIENTE; that code also serves as the record's Id.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ClientesVarejoChangeTrackQueryResult : LoteIntegracao
    {
        [JsonPropertyName("CODIGOCLIENTE")]
        public string CodigoCliente { get; set; }

      
        public override string Id => CodigoCliente;
    }
}
