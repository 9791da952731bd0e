using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Status of a store packing list.
/// </summary>
public partial class LjRomaneioStatus
{
    public short IdRomaneioStatus { get; set; }

    public string? DescRomaneioStatus { get; set; }

    public virtual ICollection<LojaSaidasRomaneio> LojaSaidasRomaneios { get; set; } = new List<LojaSaidasRomaneio>();
}
