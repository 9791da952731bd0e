/*
 * Defines a pack through up to three attribute definitions: the first is required, and the second
 * and third are nullable. A pack may optionally be tied to one PrdArtigo through the nullable
 * IdArtigo. The constructor starts PrdPackItems empty, and each item carries TcsAtributo values in
 * matching numbered slots.
 */
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

public class PrdPack
{
    public PrdPack()
    {
        PrdPackItems = new HashSet<PrdPackItem>();
    }

    public int IdBeltaro { get; set; }

    public int IdPack { get; set; }

    public string DescPack { get; set; } = null!;

    public int? IdArtigo { get; set; }

    public int IdAtributoDefinicaoPack1 { get; set; }

    public int? IdAtributoDefinicaoPack2 { get; set; }

    public int? IdAtributoDefinicaoPack3 { get; set; }

    public virtual PrdArtigo? IdArtigoNavigation { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoPack1Navigation { get; set; } = null!;

    public virtual TcsAtributoDefinicao? IdAtributoDefinicaoPack2Navigation { get; set; }

    public virtual TcsAtributoDefinicao? IdAtributoDefinicaoPack3Navigation { get; set; }

    public virtual ICollection<PrdPackItem> PrdPackItems { get; set; }
}
