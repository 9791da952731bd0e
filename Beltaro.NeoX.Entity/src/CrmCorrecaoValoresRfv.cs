/*
 * Holds one RFV value-correction rule for a brand network: a range of days without purchase and a
 * percentage for that range.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmCorrecaoValoresRfv
    {
        public int IdBeltaro { get; set; }
        public int IdCorrecaoValorRfv { get; set; }
        public int IdBandeiraRede { get; set; }
        /// <summary>
        /// Both day bounds are ints that are stored as given, without any ordering check.
        /// </summary>
        public int DiasSemCompraMaiorQue { get; set; }
        public int DiasSemCompraMenorIgualQue { get; set; }
        public decimal PercentualCorrecao { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
    }
}
