using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Sale operation of the store front; CodOperacao is the code.
/// </summary>
public partial class LjvOperacaoVendum
{
    public string CodOperacao { get; set; } = null!;

    public string? DescOperacao { get; set; }

    public bool Inativo { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
