/*
 * Describes a stock romaneio: its id, optional movement date, integer status, and optional links
 * to its operation purpose and its adjustment.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public partial class TagRfidMovRomaneio
{
    public long IdStkRomaneio { get; set; }

    public DateTime? DataStkMov { get; set; }

    public int StatusRomaneio { get; set; }

    public virtual TagRfidMovOperFinalidade? TagRfidMovOperFinalidades { get; set; }

    public virtual TagRfidMovRomaneioAjuste? TagRfidMovRomaneioAjustes { get; set; }
}
