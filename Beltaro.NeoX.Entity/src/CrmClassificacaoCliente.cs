/*
 * Provides a customer classification for one brand network and lists the CRM persons assigned to
 * it.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmClassificacaoCliente
    {
        /// <summary>
        /// Starts the CrmPfjs collection empty so that persons can be added without a null check.
        /// </summary>
        public CrmClassificacaoCliente()
        {
            CrmPfjs = new HashSet<CrmPfj>();
        }

        public int IdBeltaro { get; set; }
        public int IdBandeiraRede { get; set; }
        public int IdCrmClassificacaoCliente { get; set; }
        public string? DescClassificacaoCliente { get; set; }

        public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;
        public virtual ICollection<CrmPfj> CrmPfjs { get; set; } = null!;
    }
}
