using Beltaro.DataConnect.Monitoria.Entity.Enums;

namespace Beltaro.DataConnect.Monitoria.Entity.Model;

/// <summary>
/// One execution log entry of a logic app run, as read from Log Analytics.
/// </summary>
public class LogAnalyticsInfo
{
    public Guid IdLote { get; set; }
    public DateTime DataHoraLog { get; set; }
    public DateTime? DataHoraInicio { get; set; }
    public DateTime? DataHoraFim { get; set; }
    public LogStatus LogStatus { get; set; }
    public string LogicAppRunId { get; set; }
    public string LogicAppName { get; set; }
    public int? HttpStatus { get; set; }
    public string NomeEtapa { get; set; }
}
