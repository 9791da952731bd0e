/*
 * Filters by attendance id, fiscal-document id or both; either may be null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class AtendimentoDocFiscalRequestQuery
{
    public long? IdAtendimento { get; set; }
    public long? IdAtendimentoDocFiscal { get; set; }
}
