/*
 * Change-tracking record for a branch; the branch code becomes the Id, with no explicit JSON name
 * attribute.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class FilialChangeTrackQueryResult : LoteIntegracao
    {
        public string Filial { get; set; }
        public override string Id => Filial;
    }
}
