namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Monitoria
{
    /// <summary>
    /// A monitored batch to be sent again: its monitoring row id and the JSON content first sent.
    /// </summary>
    public class LoteRetry
    {
        public long IdLoteIntegracaoMonitoria { get; set; }
        public string Conteudo { get; set; }
    }
}
