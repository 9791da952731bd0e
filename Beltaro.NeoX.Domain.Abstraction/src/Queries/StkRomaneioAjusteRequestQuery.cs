/*
 * Selects adjustments by a non-nullable romaneio id, which reads 0 when unset.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class StkRomaneioAjusteRequestQuery
{
    public long IdStkRomaneio { get; set; }
}
