/*
 * An optional romaneio id, plus a flag that reads false when not set.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Queries;

public class NotaFiscalRomaneioRequestQuery
{
    public long? IdStkRomaneio { get; set; }
    public bool FiltraNotaFiscalComAtendimento { get; set; }
}
