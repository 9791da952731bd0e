/*
 * Records that a mail-marketing event happened for a campaign action item, identified by action
 * and person, on a given date.
 */
using System;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmEventoAcaoItem
    {
        public int IdBeltaro { get; set; }
        public int IdAcaoCampanha { get; set; }
        public long IdCrmPfj { get; set; }
        public int IdEvento { get; set; }
        public DateTime DataEvento { get; set; }

        /// <summary>
        /// Points to the related campaign action item; the navigation is named Id as it stands.
        /// </summary>
        public virtual CrmCampanhaAcaoItem Id { get; set; } = null!;
        public virtual CrmEventoMailMarketing IdEventoNavigation { get; set; } = null!;
    }
}
