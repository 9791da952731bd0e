/*
 * A collection keyed by a TcsAtributo, with an optional start and end date, an Inativo flag and
 * the PrdCatalogo rows that point to it, held in a set that starts empty.
 */
using System;
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdColecao
{
    public PrdColecao()
    {
        PrdCatalogos = new HashSet<PrdCatalogo>();
    }

    public int IdBeltaro { get; set; }

    public int IdColecaoAtributo { get; set; }

    public DateTime? DataInicio { get; set; }

    public DateTime? DataFim { get; set; }

    public bool Inativo { get; set; }

    public virtual TcsAtributo IdColecaoAtributoNavigation { get; set; } = null!;

    public virtual ICollection<PrdCatalogo> PrdCatalogos { get; set; }
}
