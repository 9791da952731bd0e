/*
 * Links one PrdArtigo to a Guid UidAplicacao, with no key column of its own.
 */
using System;
namespace Beltaro.NeoX.Entity;

public class PrdArtigoAplicacao
{
    public int IdBeltaro { get; set; }

    public int IdArtigo { get; set; }

    public Guid UidAplicacao { get; set; }

    public virtual PrdArtigo IdArtigoNavigation { get; set; } = null!;
}
