/*
 * Names one social network and collects the per-program CrmFidSiteRedesSociaisPrograma rows
 * pointing to it. The constructor starts that collection as an empty HashSet.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidSiteRedeSocial
{
    public CrmFidSiteRedeSocial()
    {
        CrmFidSiteRedesSociaisProgramas = new HashSet<CrmFidSiteRedesSociaisPrograma>();
    }

    public int IdBeltaro { get; set; }

    public int IdFidSiteRedeSocial { get; set; }

    public string DescRedeSocial { get; set; } = null!;

    public virtual ICollection<CrmFidSiteRedesSociaisPrograma> CrmFidSiteRedesSociaisProgramas { get; set; } = new List<CrmFidSiteRedesSociaisPrograma>();
}
