/*
 * Holds one string of content for a program, placed on a page and in an area through three ids,
 * each matched by a navigation property. Ativo is a plain bool, so inactive rows remain and
 * readers must filter on it.
 */
namespace Beltaro.NeoX.Entity;

public class CrmFidSitePaginaConteudo
{
    public int IdBeltaro { get; set; }

    public int IdFidPrograma { get; set; }

    public int IdFidSitePagina { get; set; }

    public int IdFidSiteAreaCustomizada { get; set; }

    public string Conteudo { get; set; } = null!;

    public bool Ativo { get; set; }

    public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;

    public virtual CrmFidSiteAreaCustomizadum IdFidSiteAreaCustomizadaNavigation { get; set; } = null!;

    public virtual CrmFidSitePagina IdFidSitePaginaNavigation { get; set; } = null!;
}
