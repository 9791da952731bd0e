namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// Document header read by the incoming-invoice profile: contributor root CNPJ, series, model,
/// number, access key, dates and cancellation reason.
/// </summary>
public class LnfEntradaNotasFiscais
{
    public string CnpjRaiz { get; set; }
    public string Serie { get; set; }
    public int Modelo { get; set; }
    public int NumeroNota { get; set; }
    public string ChaveNotaFiscalEletronica { get; set; }
    public DateTime? DataEmissao { get; set; }
    public DateTime? DataEntradaSaida { get; set; }
    public DateTime? DataCancelamento { get; set; }
    public string MotivoCancelamento { get; set; }
}
