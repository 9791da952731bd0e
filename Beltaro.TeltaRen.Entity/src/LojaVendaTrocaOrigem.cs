/*
 * Links an exchange item, given by CodigoFilial, Ticket, DataVenda and Item, to an origin item
 * given by the Origem-suffixed fields. It references both LojaVendaProduto and LojaVendaTroca,
 * whose LojaVendaTrocaOrigems collections hold these records.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaTrocaOrigem
{
    public string CodigoFilial { get; set; } = null!;

    public string Ticket { get; set; } = null!;

    public DateTime DataVenda { get; set; }

    public string Item { get; set; } = null!;

    public string CodigoFilialOrigem { get; set; } = null!;

    public string TicketOrigem { get; set; } = null!;

    public DateTime DataVendaOrigem { get; set; }

    public string ItemOrigem { get; set; } = null!;

    public DateTime? DataParaTransferencia { get; set; }

    public virtual LojaVendaProduto LojaVendaProduto { get; set; } = null!;

    public virtual LojaVendaTroca LojaVendaTroca { get; set; } = null!;
}
