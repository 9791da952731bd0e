/*
 * Names one site page and gathers the CrmFidSitePaginaConteudo entries that reach it through
 * IdFidSitePagina. The collection starts as an empty HashSet.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class CrmFidSitePagina
{
    public CrmFidSitePagina()
    {
        CrmFidSitePaginaConteudos = new HashSet<CrmFidSitePaginaConteudo>();
    }

    public int IdBeltaro { get; set; }

    public int IdFidSitePagina { get; set; }

    public string DescPagina { get; set; } = null!;

    public virtual ICollection<CrmFidSitePaginaConteudo> CrmFidSitePaginaConteudos { get; set; } = new List<CrmFidSitePaginaConteudo>();
}
