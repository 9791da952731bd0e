/*
 * One promotion applied to a sale, with its coupons in VendaPromocaoCupom, null until set. Each
 * coupon repeats IdPromocao, and nothing here checks that it matches the parent's IdPromocao.
 */
using System.Collections.Generic;

namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.ERP.Command;

public class VendaPromocaoCommand
{
    public int IdPromocao { get; set; }

    public string DescPromocao { get; set; }

    public string Item { get; set; }

    public string Campanha { get; set; }

    public int IdBeneficio { get; set; }

    public decimal PrecoUnitario { get; set; }

    public decimal ValorDesconto { get; set; }

    public int VersaoMapa { get; set; }

    public int Qtde { get; set; }

    public decimal BaseCalculo { get; set; }

    public virtual ICollection<VendaPromocaoCupomCommand> VendaPromocaoCupom { get; set; }

}
