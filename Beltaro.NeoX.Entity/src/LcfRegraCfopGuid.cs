using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_REGRA_CFOP_GUID.
/// </summary>
public partial class LcfRegraCfopGuid
{
    public long ValorNovo { get; set; }

    public Guid? ValorAntigo { get; set; }
}
