/*
 * Defines an income band for a brand network using decimal ValorDe and ValorAte bounds, and lists
 * the CRM persons assigned to it.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFaixaRendum
    {
        public CrmFaixaRendum()
        {
            CrmPfjs = new HashSet<CrmPfj>();
        }

        public int IdBeltaro { get; set; }
        public int IdBandeiraRede { get; set; }
        public int IdCrmFaixaRenda { get; set; }
        public string? DescFaixaRenda { get; set; }
        /// <summary>
        /// This class does not compare or check the two bounds against each other.
        /// </summary>
        public decimal ValorDe { get; set; }
        public decimal ValorAte { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
        public virtual ICollection<CrmPfj> CrmPfjs { get; set; } = null!;
    }
}
