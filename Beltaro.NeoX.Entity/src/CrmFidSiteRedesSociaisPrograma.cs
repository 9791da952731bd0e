/*
 * Holds one program's Url for one social network, with an Ativo flag and links to both
 * CrmFidPrograma and CrmFidSiteRedeSocial.
 */
namespace Beltaro.NeoX.Entity;

public class CrmFidSiteRedesSociaisPrograma
{
    public int IdBeltaro { get; set; }

    public int IdFidPrograma { get; set; }

    public int IdFidSiteRedeSocial { get; set; }

    public string Url { get; set; } = null!;

    public bool Ativo { get; set; }

    public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;

    public virtual CrmFidSiteRedeSocial IdFidSiteRedeSocialNavigation { get; set; } = null!;
}
