/*
 * Names one customizable site area and lists the CrmFidSitePaginaConteudo entries placed in it
 * through IdFidSiteAreaCustomizada. The constructor starts that list as an empty HashSet.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidSiteAreaCustomizadum
{
    public CrmFidSiteAreaCustomizadum()
    {
        CrmFidSitePaginaConteudos = new HashSet<CrmFidSitePaginaConteudo>();
    }

    public int IdBeltaro { get; set; }

    public int IdFidSiteAreaCustomizada { get; set; }

    public string DescAreaCustomizada { get; set; } = null!;

    public virtual ICollection<CrmFidSitePaginaConteudo> CrmFidSitePaginaConteudos { get; set; } = new List<CrmFidSitePaginaConteudo>();
}
