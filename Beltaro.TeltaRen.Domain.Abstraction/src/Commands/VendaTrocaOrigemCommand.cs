/*
 * Pairs a sale's key fields with the same fields suffixed Origem. Item is a string while
 * ItemOrigem is an int, so comparing them needs a conversion. Both dates read DateTime.MinValue
 * when omitted.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
    public class VendaTrocaOrigemCommand
    {
        public string CodigoFilial { get; set; }
        public string Ticket { get; set; }
        public DateTime DataVenda { get; set; }
        public string Item { get; set; }
        public string CodigoFilialOrigem { get; set; }
        public string TicketOrigem { get; set; }
        public DateTime DataVendaOrigem { get; set; }
        public long IdAtendimentoOrigem { get; set; }
        public int ItemOrigem { get; set; }
    }
}
