/*
 * Maps LX_DOC.DOC_CLASSIFICADOR, a classifier for DocMultimidia rows. Those rows refer to it
 * through their required IdDocClassificador and fill the DocMultimidia collection, which the
 * constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_DOC.DOC_CLASSIFICADOR.
/// </summary>
public partial class DocClassificador
{
    public DocClassificador()
    {
        DocMultimidia = new HashSet<DocMultimidia>();
    }

    public int IdDocClassificador { get; set; }

    public string? DescDocClassificador { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxAcessoControle { get; set; }

    public Guid? UidTabela { get; set; }

    public virtual ICollection<DocMultimidia> DocMultimidia { get; set; }
}
