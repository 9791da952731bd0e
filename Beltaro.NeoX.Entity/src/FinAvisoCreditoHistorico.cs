/*
 * Maps LX_FIN.FIN_AVISO_CREDITO_HISTORICO, an entry attached to one FinAvisoCredito through the
 * required IdAvisoCredito, with an optional Anotacao, Data, IdUsuario and Responsavel.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_CREDITO_HISTORICO.
/// </summary>
public partial class FinAvisoCreditoHistorico
{
    public int IdFinAvisoCreditoHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdAvisoCredito { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    public string? Responsavel { get; set; }

    public virtual FinAvisoCredito IdAvisoCreditoNavigation { get; set; } = null!;
}
