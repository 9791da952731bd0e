/*
 * Provides a schooling level that CRM persons point to, and holds the set of those persons.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmEscolaridade
    {
        public CrmEscolaridade()
        {
            CrmPfjs = new HashSet<CrmPfj>();
        }

        public int IdBeltaro { get; set; }
        public int IdCrmEscolaridade { get; set; }
        public string? DescEscolaridade { get; set; }

        public virtual ICollection<CrmPfj> CrmPfjs { get; set; } = null!;
    }
}
