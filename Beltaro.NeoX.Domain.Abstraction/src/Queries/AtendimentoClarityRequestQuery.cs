/*
 * Selects a single attendance by its id for the Clarity request.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class AtendimentoClarityRequestQuery
{
    public long IdAtendimento { get; set; }
}
