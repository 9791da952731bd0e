using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Closing date of the stock movements of a branch.
/// </summary>
public partial class CmDataFechamento
{
    public string Filial { get; set; } = null!;

    public DateTime? DataFechamento { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
