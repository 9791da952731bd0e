using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_REGRA_GUID.
/// </summary>
public partial class LcfImpostoRegraGuid
{
    public long ValorNovo { get; set; }

    public Guid? ValorAntigo { get; set; }
}
