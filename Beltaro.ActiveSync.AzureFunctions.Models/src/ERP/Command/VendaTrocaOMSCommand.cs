/*
 * Return data for one sold item from an order channel: origin order and delivery ids, SKU, four
 * separate int quantity counts and an int IndicaDevolucao; nothing checks the counts against each
 * other.
 */
namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class VendaTrocaOMSCommand
{
    public string Item { get; set; }

    public string Channelid { get; set; }

    public string IdPedidoOrigem { get; set; }

    public string IdEntregaOrigem { get; set; }

    public string Sku { get; set; }

    public int QtdeDevolvida { get; set; }

    public int QtdeAvaria { get; set; }

    public int QtdeRecusada { get; set; }

    public int QtdeNaoDevolvida { get; set; }

    public string IdException { get; set; }

    public int IndicaDevolucao { get; set; }

}
