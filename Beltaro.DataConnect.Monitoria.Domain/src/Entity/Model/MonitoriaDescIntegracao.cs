namespace Beltaro.DataConnect.Monitoria.Entity.Model;

/// <summary>
/// Row of MONITORIA_DESC_INTEGRACAO: settings of one integration.
/// </summary>
public class MonitoriaDescIntegracao
{
    public int IdIntegracao { get; set; }
    public int QtdeRetries { get; set; }
}
