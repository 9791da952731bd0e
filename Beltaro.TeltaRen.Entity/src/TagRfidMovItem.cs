/*
 * Links one romaneio item to its EPC rows, its romaneio and its attendances; both collections
 * start as null through null!.
 */
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class TagRfidMovItem
{
    public long IdStkRomaneioItem { get; set; }
    public virtual ICollection<TagRfidMovItemEpc> TagRfidMovItemEpcs { get; set; } = null!;

    public virtual TagRfidMovRomaneio? TagRfidMovRomaneios { get; set; }

    public virtual List<TagRfidMovAtendimento> TagRfidMovAtendimentos { get; set; } = null!;
}
