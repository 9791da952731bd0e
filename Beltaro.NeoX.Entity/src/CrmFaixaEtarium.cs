/*
 * Defines an age band for a brand network as two integer bounds plus an optional description.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class CrmFaixaEtarium
    {
        public int IdBeltaro { get; set; }
        public int IdFaixaEtaria { get; set; }
        public int IdBandeiraRede { get; set; }
        /// <summary>
        /// The bounds are stored without any check, so this class does not stop MaiorQue from
        /// exceeding MenorIgualQue.
        /// </summary>
        public int MaiorQue { get; set; }
        public int MenorIgualQue { get; set; }
        public string? DescFaixaEtaria { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
    }
}
