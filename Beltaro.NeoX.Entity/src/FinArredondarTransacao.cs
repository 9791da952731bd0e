/*
 * Maps LX_FIN.FIN_ARREDONDAR_TRANSACAO, one transaction identified by the string IdGuidTransacao.
 * It is linked to a FinArredondarChaveFilial only when the nullable IdArredondarChaveFilial is
 * set.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_ARREDONDAR_TRANSACAO.
/// </summary>
public partial class FinArredondarTransacao
{
    public int IdTransacao { get; set; }

    public DateTime? DataCancelamento { get; set; }

    public DateTime? DataEnvio { get; set; }

    public int? ExIdAtendimentoItem { get; set; }

    public int? IdArredondarChaveFilial { get; set; }

    /// <summary>
    /// Typed as string rather than Guid, so comparisons are text comparisons and the type does not
    /// check the format.
    /// </summary>
    public string IdGuidTransacao { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public byte? LxStatusEnvio { get; set; }

    public byte? LxTipoEnvio { get; set; }

    public string? Mensagem { get; set; }

    public decimal? Valor { get; set; }

    public virtual FinArredondarChaveFilial? IdArredondarChaveFilialNavigation { get; set; }
}
