/*
 * Holds one RFID tag: its EPC, EAN-13 code, branch, inactive flag, last change time, last movement
 * type and the movement items that reference it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class TagRfidMov
{
    public int IdPrdSkuEpc { get; set; }

    public int IdBeltaro { get; set; }

    public string? CodFilial { get; set; }

    public string? Epc { get; set; }

    public string? Ean13 { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataAlteracao { get; set; }

    public string? UltimoTipoMov { get; set; }

    /// <summary>
    /// Initialised with null!, so on a new instance this is null until something assigns it; check
    /// before iterating.
    /// </summary>
    public virtual ICollection<TagRfidMovItem> TagRfidMovItems { get; set; } = null!;
}
