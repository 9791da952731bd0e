namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.NeoX.Queries.Common;

/// <summary>
/// One payment of an invoice; LxFormaPagamentoNfe is the NF-e payment means code as text.
/// </summary>
public class LnfNotaFiscalPagamento
{
    public string LxFormaPagamentoNfe { get; set; }
    public decimal? ValorPagamento { get; set; }
    public decimal? ValorTroco { get; set; }
    public string LxBandeiraOperadoraCartao { get; set; }
    public string CnpjCredenciadoraCartao { get; set; }
    public string NumeroAutorizacaoCartao { get; set; }
}
