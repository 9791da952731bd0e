/*
 * Holds one SerieNf row with usage flags, an optional date range and a Sequencial value, linked to
 * a CtbEspecieSerie through EspecieSerieNav.
 */
#nullable disable
namespace Beltaro.TeltaRen.Entity;

public class SerieNf
{
    public string Serie { get; set; }
    public bool UsoProprio { get; set; }
    public string Descricao { get; set; }
    public string AnoFiscal { get; set; }
    public DateTime? DataFim { get; set; }
    /// <summary>
    /// DataInicio and DataFim are both optional, and nothing here checks that one comes before the
    /// other.
    /// </summary>
    public DateTime? DataInicio { get; set; }
    public bool SerieExportacao { get; set; }
    public bool UtilizaNaSaida { get; set; }
    public bool UtilizaNaEntrada { get; set; }
    public string Sequencial { get; set; }
    public bool SequencialPorFilial { get; set; }
    public bool UtilizaAnoFiscal { get; set; }
    public bool UtilizaNoRecibo { get; set; }
    /// <summary>
    /// Non-nullable, so an unset value is 0 rather than null.
    /// </summary>
    public int EspecieSerie { get; set; }
    public string CodSerieSintegra { get; set; }
    public DateTime? DataParaTransferencia { get; set; }
    public int LxStatusRegistro { get; set; }
    public virtual CtbEspecieSerie EspecieSerieNav { get; set; }
}
