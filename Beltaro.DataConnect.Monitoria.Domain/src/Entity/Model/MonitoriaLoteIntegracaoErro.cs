namespace Beltaro.DataConnect.Monitoria.Entity.Model;

/// <summary>
/// Row of MONITORIA_LOTE_INTEGRACAO_ERRO: the error of one failed logic app step.
/// </summary>
public class MonitoriaLoteIntegracaoErro
{
    public long IdLoteIntegracaoMonitoria { get; set; }
    public string LogicAppRunId { get; set; }
    public string NomeEtapa { get; set; }
    public string Erro { get; set; }
}
