/*
 * Selects one cash control record by its id.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class LjvCaixaCtrlRequestQuery
{
    public long IdCaixaCtrl { get; set; }
}
