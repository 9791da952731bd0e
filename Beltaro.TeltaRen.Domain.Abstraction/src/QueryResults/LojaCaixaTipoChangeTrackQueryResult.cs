/*
 * Change-tracking record for a cash-entry type, using the TipoLancamentoCaixa code as its Id.
 */
using Beltaro.TeltaRen.Domain.Abstraction.Commands;
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults
{
    public class LojaCaixaTipoChangeTrackQueryResult : LoteIntegracao
    {
        public string TipoLancamentoCaixa { get; set; }
        public override string Id => TipoLancamentoCaixa;
    }
}
