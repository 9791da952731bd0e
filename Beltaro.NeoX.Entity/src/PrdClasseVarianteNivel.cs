/*
 * One level of a PrdClasseVariante, tied to a TcsAtributoDefinicao and numbered by
 * NivelClasseVariante. Its four PrdArtigo collections are separate inverses of PrdArtigo's
 * IdPrdClasseVarianteNivel1 to 4 references, so one level row can list different articles for each
 * slot. The constructor gives each collection an empty set.
 */
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdClasseVarianteNivel
{
    public PrdClasseVarianteNivel()
    {
        PrdArtigoIdPrdClasseVarianteNivel1Navigations = new HashSet<PrdArtigo>();
        PrdArtigoIdPrdClasseVarianteNivel2Navigations = new HashSet<PrdArtigo>();
        PrdArtigoIdPrdClasseVarianteNivel3Navigations = new HashSet<PrdArtigo>();
        PrdArtigoIdPrdClasseVarianteNivel4Navigations = new HashSet<PrdArtigo>();
    }

    public int IdBeltaro { get; set; }

    public int IdPrdClasseVarianteNivel { get; set; }

    public int IdClasseVariante { get; set; }

    public int IdAtributoDefinicao { get; set; }

    /// <summary>
    /// A byte level number that allows up to 255, while PrdArtigo offers four level slots; nothing
    /// in this class ties the value to the slot that points to it.
    /// </summary>
    public byte NivelClasseVariante { get; set; }

    public bool IndicaItemFiscalVariante { get; set; }

    public bool IndicaVarianteSobmedida { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; } = null!;

    public virtual PrdClasseVariante IdClasseVarianteNavigation { get; set; } = null!;

    public virtual ICollection<PrdArtigo> PrdArtigoIdPrdClasseVarianteNivel1Navigations { get; set; }

    public virtual ICollection<PrdArtigo> PrdArtigoIdPrdClasseVarianteNivel2Navigations { get; set; }

    public virtual ICollection<PrdArtigo> PrdArtigoIdPrdClasseVarianteNivel3Navigations { get; set; }

    public virtual ICollection<PrdArtigo> PrdArtigoIdPrdClasseVarianteNivel4Navigations { get; set; }
}
