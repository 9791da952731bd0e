namespace Beltaro.DataConnect.Monitoria.Entity.Model;

/// <summary>
/// Row of MONITORIA_LOTE_INTEGRACAO_JSON: the JSON content sent with a batch.
/// </summary>
public class MonitoriaLoteIntegracaoJson
{
    public long IdLoteIntegracaoMonitoria { get; set; }
    public string Conteudo { get; set; }
}
