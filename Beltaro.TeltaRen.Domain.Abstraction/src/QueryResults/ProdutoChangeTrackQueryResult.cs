/*
 * Product change-tracking record bounded by MinVersao and MaxVersao; Id is a constant and does not
 * identify individual records.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ProdutoChangeTrackQueryResult : LoteIntegracao
    {
        public long MaxVersao { get; set; }

        public long MinVersao { get; set; }

        public override string Id => "";
    }
}
