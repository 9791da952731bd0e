/*
 * Two query shapes with identical nullable ids, so a caller can pass IdAtendimento,
 * IdAtendimentoDocFiscal, both or neither.
 */
using System.Text.Json;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries;

public class AtendimentoDocFiscalRequestQuery
{
    public long? IdAtendimento { get; set; }
    public long? IdAtendimentoDocFiscal { get; set; }
}

public class AtendimentoRequestQuery
{
    public long? IdAtendimento { get; set; }
    public long? IdAtendimentoDocFiscal { get; set; }
}
