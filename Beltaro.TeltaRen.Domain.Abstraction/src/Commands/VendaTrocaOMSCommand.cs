/*
 * Item, Sku and the Id fields are strings. The four Qtde counters and IndicaDevolucao are ints
 * that default to 0, and nothing checks that the counters agree with each other.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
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
}
