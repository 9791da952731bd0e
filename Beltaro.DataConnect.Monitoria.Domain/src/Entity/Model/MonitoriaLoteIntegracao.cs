/*
 * Rows of the execution, error and JSON tables point at IdLoteIntegracaoMonitoria, the row key,
 * not at the IdLote Guid.
 */
namespace Beltaro.DataConnect.Monitoria.Entity.Model;

/// <summary>
/// Row of MONITORIA_LOTE_INTEGRACAO: one monitored integration batch.
/// </summary>
public class MonitoriaLoteIntegracao
{
    public long IdLoteIntegracaoMonitoria { get; set; }
    public Guid IdLote { get; set; }
    /// <summary>
    /// Holds a LoteStatus code as a byte, or null when the row has none.
    /// </summary>
    public byte? Status { get; set; }
    public DateTime DataCadastro { get; set; }
    public DateTime DataLog { get; set; }
    public int IdIntegracao { get; set; }
    public byte TipoIntegracao { get; set; }
    public int TotalItens { get; set; }
    public int ItensComErro { get; set; }
    public int IdBeltaro { get; set; }
    public int IdMelravia { get; set; }
    public long Versao { get; set; }
    public int Retries { get; set; }
}
