using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// System parameter; Parametro is the name and ValorAtual its value.
/// </summary>
public partial class Parametros
{
    public string Parametro { get; set; } = null!;

    public string? ValorAtual { get; set; }

    public string? DescParametro { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
