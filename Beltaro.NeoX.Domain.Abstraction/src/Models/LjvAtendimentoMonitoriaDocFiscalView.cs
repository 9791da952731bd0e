/*
 * A trimmed fiscal-document row for monitoring: id, access key, model and a status wrapper, which
 * starts null because there is no constructor.
 */
using Beltaro.NeoX.Domain.Abstraction.Enumerators;

namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoMonitoriaDocFiscalView
{
    public long IdAtendimentoDocFiscal { get; set; }
    public string ChaveAcesso { get; set; }
    public string ModeloDocumento { get; set; }
    public LxEnum<StatusNf> LxStatusNf { get; set; }
}
