/*
 * Maps one standalone FinCcProcesso row with no navigation properties. Apart from the two int ids,
 * every property is nullable, including the byte LxCcStatusBusca.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_PROCESSO.
/// </summary>
public partial class FinCcProcesso
{
    public int IdCcProcesso { get; set; }

    public DateTime? DataCriacao { get; set; }

    public DateTime? DataProcessamento { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxCcStatusBusca { get; set; }

    public string? LxCodTefRede { get; set; }

    public string? Obs { get; set; }
}
