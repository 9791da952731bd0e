/*
 * Change-tracking record with the same shape as ProdutoChangeTrackQueryResult: a
 * MinVersao–MaxVersao range and a constant Id.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class ProdutoClarityChangeTrackResult : LoteIntegracao
    {
        public long MaxVersao { get; set; }

        public long MinVersao { get; set; }

        public override string Id => "";
    }
}
