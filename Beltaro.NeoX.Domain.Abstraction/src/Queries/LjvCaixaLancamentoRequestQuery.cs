/*
 * Selects one cash entry by its id.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class LjvCaixaLancamentoRequestQuery
{
    public long IdCaixaLancamento { get; set; }
}
