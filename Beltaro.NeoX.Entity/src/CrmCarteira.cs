/*
 * Stores a seller portfolio at one store, with its open and close dates and its
 * inactive-for-allocation state. It links to the contact logs and to the campaign action items and
 * limiters that use the portfolio.
 */
using System;
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmCarteira
    {
        public CrmCarteira()
        {
            CrmAcaoLogContatos = new HashSet<CrmAcaoLogContato>();
            CrmCampanhaAcaoItems = new HashSet<CrmCampanhaAcaoItem>();
            CrmCampanhaAcaoLimitadors = new HashSet<CrmCampanhaAcaoLimitador>();
        }

        public int IdBeltaro { get; set; }
        public int IdCarteira { get; set; }
        public int IdLoja { get; set; }
        /// <summary>
        /// Nullable, so a portfolio can exist with no seller; it pairs with IdVendedorNavigation.
        /// </summary>
        public int? IdVendedor { get; set; }
        public bool IndicaCarteiraTransicao { get; set; }
        public DateTime DataAbertura { get; set; }
        public DateTime? DataEncerramento { get; set; }
        /// <summary>
        /// The flag and the DataInativacao and DataReativacao dates are separate fields, and
        /// nothing in this class keeps them consistent with each other.
        /// </summary>
        public bool InativoParaAlocacao { get; set; }
        public DateTime? DataInativacao { get; set; }
        public DateTime? DataReativacao { get; set; }

        public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
        public virtual LjvVendedor? IdVendedorNavigation { get; set; }
        public virtual ICollection<CrmAcaoLogContato> CrmAcaoLogContatos { get; set; } = null!;
        public virtual ICollection<CrmCampanhaAcaoItem> CrmCampanhaAcaoItems { get; set; } = null!;
        public virtual ICollection<CrmCampanhaAcaoLimitador> CrmCampanhaAcaoLimitadors { get; set; } = null!;
    }
}
