/*
 * Defines a loyalty points category, with a description and a minimum point count, and lists the
 * loyalty customers in it.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmFidCategoriaPonto
    {
        public CrmFidCategoriaPonto()
        {
            CrmFidClientes = new HashSet<CrmFidCliente>();
        }

        public int IdBeltaro { get; set; }
        public int IdFidCategoriaPontos { get; set; }
        public string DescFidCategoria { get; set; } = null!;
        /// <summary>
        /// Stored as an int; nothing here moves customers between categories as their balance
        /// changes.
        /// </summary>
        public int MinimoPontos { get; set; }

        public virtual ICollection<CrmFidCliente> CrmFidClientes { get; set; } = null!;
    }
}
