/*
 * Ties a document sequence to a required document type and holds a set of
 * MvdDocumentoSequencialMelravia rows. The constructor starts that set empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_MVD.MVD_DOCUMENTO_SEQUENCIAL.
/// </summary>
public partial class MvdDocumentoSequencial
{
    public MvdDocumentoSequencial()
    {
        MvdDocumentoSequencialGpecons = new HashSet<MvdDocumentoSequencialMelravia>();
    }

    public int IdDocumentoSequencial { get; set; }

    public short IdDocumentoTipo { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Marked with null!, so it reads null until loaded or assigned despite its non-nullable type.
    /// </summary>
    public virtual MvdDocumentoTipo IdDocumentoTipoNavigation { get; set; } = null!;

    public virtual ICollection<MvdDocumentoSequencialMelravia> MvdDocumentoSequencialGpecons { get; set; }
}
