/*
 * Card details for a payment as nullable text, carrying only the initial and final card-number
 * parts.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class LojaVendaDadosCartaoCommand
{
    public string? NumeroInicialCartao { get; set; }
    public string? NumeroFinalCartao { get; set; }
    public string? TitularCartao { get; set; }
    public string? DataExpiracaoCartao { get; set; }
}
