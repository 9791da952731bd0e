/*
 * Change-tracking record for prices, scoped by store network, price table and branch, with the
 * highest version seen; Id is a constant and does not identify records.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class PrecosChangeTrackQueryResult : LoteIntegracao
    {
        public long MaxVersao { get; set; }
        public string RedeLojas { get; set; }
        public string CodigoTabPreco { get; set; }
        public string Filial { get; set; }
        public override string Id => "";
    }
}
