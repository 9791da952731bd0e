/*
 * Records a promotion applied to a sale. It carries the same CodigoFilial, Ticket, DataVenda and
 * Item fields as LojaVendaProduto but has no reference property, so relating the two goes through
 * those values.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class LojaVendaPromocao
{
    public string CodigoFilial { get; set; } = null!;

    public string Ticket { get; set; } = null!;

    public DateTime DataVenda { get; set; }

    public int IdPromocao { get; set; }

    public DateTime DataParaTransferencia { get; set; }

    public string DescPromocao { get; set; } = null!;

    public string Item { get; set; } = null!;

    public string Campanha { get; set; } = null!;

    public short IdBeneficio { get; set; }

    public decimal? PrecoUnitario { get; set; }

    public decimal? ValorDesconto { get; set; }

    public short VersaoMapa { get; set; }
}
