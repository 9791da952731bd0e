/*
 * Stores a dated Anotacao, with an optional IdUsuario and a free-text Responsavel, attached to a
 * required FinContratoCredito.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTRATO_CREDITO_HISTORICO.
/// </summary>
public partial class FinContratoCreditoHistorico
{
    public int IdFinContratoCreditoHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdContratoCredito { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    /// <summary>
    /// Kept as text next to IdUsuario; nothing ties the two together.
    /// </summary>
    public string? Responsavel { get; set; }

    public virtual FinContratoCredito IdContratoCreditoNavigation { get; set; } = null!;
}
