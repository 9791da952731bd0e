using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Card acquirer; CodCredenciadora is the code.
/// </summary>
public partial class CredenciadoraCartao
{
    public short CodCredenciadora { get; set; }

    public string? CnpjCredenciadora { get; set; }

    public string? DescCredenciadora { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
