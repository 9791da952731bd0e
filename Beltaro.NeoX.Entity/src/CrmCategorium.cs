/*
 * Defines a customer category for a brand network, with a code, a description, an ordering
 * position and a percentage.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmCategorium
    {
        public int IdBeltaro { get; set; }
        public int IdCategoria { get; set; }
        public int IdBandeiraRede { get; set; }
        public string CodCategoria { get; set; } = null!;
        public string DescCategoria { get; set; } = null!;
        /// <summary>
        /// Ordem and Percentual are stored as plain values, and nothing here enforces that they are
        /// unique or fall in a range.
        /// </summary>
        public int Ordem { get; set; }
        public decimal Percentual { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
    }
}
