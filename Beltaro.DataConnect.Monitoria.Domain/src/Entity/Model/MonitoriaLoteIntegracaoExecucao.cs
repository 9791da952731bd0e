using Beltaro.DataConnect.Monitoria.Entity.Enums;

namespace Beltaro.DataConnect.Monitoria.Entity.Model;

/// <summary>
/// Row of MONITORIA_LOTE_INTEGRACAO_EXECUCAO: one logged step of a logic app run for a batch.
/// </summary>
public class MonitoriaLoteIntegracaoExecucao
{
    public long IdLoteIntegracaoMonitoria { get; set; }
    public DateTime DataLog { get; set; }
    public DateTime? DataInicio { get; set; }
    public DateTime? DataFim { get; set; }
    public LogStatus Status { get; set; }
    public string LogicAppRunId { get; set; }
    public string LogicAppNome { get; set; }
    public int? HttpStatus { get; set; }
    public string NomeEtapa { get; set; }
}
