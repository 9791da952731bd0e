using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Purchase order; Pedido is the code.
/// </summary>
public partial class Compras
{
    public string Pedido { get; set; } = null!;

    public string? Fornecedor { get; set; }

    public DateTime? Emissao { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
