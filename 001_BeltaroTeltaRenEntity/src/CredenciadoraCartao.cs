using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Card acquirer; CodCredenciadora is the code.
/// </summary>
public partial class CredenciadoraCartao
{
    public string CodCredenciadora { get; set; } = null!;

    public string? CnpjCredenciadora { get; set; }

    public string? DescCredenciadora { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
