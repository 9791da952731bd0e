/*
 * Provides a mail-marketing event type, with an integer code and a description, and lists the
 * action items recorded against it.
 */
using System.Collections.Generic;


namespace Beltaro.NeoX.Entity
{
    public partial class CrmEventoMailMarketing
    {
        public CrmEventoMailMarketing()
        {
            CrmEventoAcaoItems = new HashSet<CrmEventoAcaoItem>();
        }

        public int IdBeltaro { get; set; }
        public int IdEvento { get; set; }
        public int CodEvento { get; set; }
        public string? DescEvento { get; set; }

        public virtual ICollection<CrmEventoAcaoItem> CrmEventoAcaoItems { get; set; } = null!;
    }
}
