using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Incoming operation nature; Natureza is the code.
/// </summary>
public partial class NaturezasEntradas
{
    public string Natureza { get; set; } = null!;

    public string? DescNatureza { get; set; }

    public int? CtbTipoOperacao { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
