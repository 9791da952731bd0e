/*
 * Holds one entry with a description and a byte LxTipoParceiro. It collects the
 * CrmBandeiraMailMarketing rows that reference it, starting from an empty HashSet.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmParceiroEnvio
{
    public CrmParceiroEnvio()
    {
        CrmBandeiraMailMarketings = new HashSet<CrmBandeiraMailMarketing>();
    }

    public int IdBeltaro { get; set; }

    public int IdParceiroEnvio { get; set; }

    public string DescParceiroEnvio { get; set; } = null!;

    public byte LxTipoParceiro { get; set; }

    public virtual ICollection<CrmBandeiraMailMarketing> CrmBandeiraMailMarketings { get; set; } = new List<CrmBandeiraMailMarketing>();
}
