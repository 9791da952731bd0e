namespace Beltaro.DataConnect.Monitoria.Entity.Model;

/// <summary>
/// A batch sent for integration, to be recorded in the monitoring tables.
/// </summary>
public class LoteIntegracao
{
    public Guid IdLote { get; set; }
    public int IdIntegracao { get; set; }
    public int IdBeltaro { get; set; }
    public int IdMelravia { get; set; }
    public long Versao { get; set; }
}
