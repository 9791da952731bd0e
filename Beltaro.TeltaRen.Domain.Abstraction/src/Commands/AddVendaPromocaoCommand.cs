/*
 * Defines two classes, one nested in the other. Each VendaPromocaoCommand can carry
 * VendaPromocaoCupomCommand entries, and AddLojaVendaCommand holds the outer objects in
 * VendaPromocao. Neither class name matches the file name.
 */
using System.Text.Json.Serialization;

namespace Beltaro.TeltaRen.Domain.Abstraction.Commands
{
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
        /// <summary>
        /// Null until a caller assigns a collection.
        /// </summary>
        public virtual ICollection<VendaPromocaoCupomCommand> VendaPromocaoCupom { get; set; }
    }

    public class VendaPromocaoCupomCommand
    {
        /// <summary>
        /// IdPromocao also appears on the outer class, and nothing here links the two values.
        /// </summary>
        public int IdPromocao { get; set; }
        public string CodigoCupom { get; set; }
        public string PrefixoCupom { get; set; }
        public string MensagemRetorno { get; set; }
        public string StatusCupom { get; set; }
        public string VoucherNumber { get; set; }
        public string CouponId { get; set; }
    }
}
