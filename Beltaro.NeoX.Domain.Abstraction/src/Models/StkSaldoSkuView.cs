/*
 * One stock balance: the adjustment date, last entry and last exit dates, the quantity, and cost
 * and deposit views that start empty; the quantity is non-nullable and defaults to 0.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class StkSaldoSkuView
{
    public StkSaldoSkuView()
    {
        Custo = new();
        Deposito = new();
    }

    public DateTime? DataAjuste { get; set; }

    public DateTime? UltimaEntrada { get; set; }

    public DateTime? UltimaSaida { get; set; }

    public decimal QtdeEstoque { get; set; }

    public StkCustoView Custo { get; set; }

    public StkDepositoView Deposito { get; set; }
}
