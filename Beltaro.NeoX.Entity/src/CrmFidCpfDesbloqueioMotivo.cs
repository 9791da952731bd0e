/*
 * Provides an unblock reason with a required description, and lists the block reason entries that
 * use it.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidCpfDesbloqueioMotivo
    {
        public CrmFidCpfDesbloqueioMotivo()
        {
            CrmFidCpfBloqueioMotivos = new HashSet<CrmFidCpfBloqueioMotivo>();
        }

        public int IdBeltaro { get; set; }
        public int IdFidCpfDesbloqueioMotivo { get; set; }
        public string DescDesbloqueioMotivo { get; set; } = null!;

        public virtual ICollection<CrmFidCpfBloqueioMotivo> CrmFidCpfBloqueioMotivos { get; set; } = null!;
    }
}
