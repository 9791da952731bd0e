/*
 * Maps LX_FIN.FIN_AVISO_CREDITO_MOV, one movement under a required FinAvisoCredito. It has
 * nullable ValorMov and ValorMovPadrao and its own FinAvisoCreditoValor collection, which the
 * constructor starts empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_CREDITO_MOV.
/// </summary>
public partial class FinAvisoCreditoMov
{
    public FinAvisoCreditoMov()
    {
        FinAvisoCreditoValors = new HashSet<FinAvisoCreditoValor>();
    }

    public int IdAvisoCreditoMov { get; set; }

    public DateTime? DataMov { get; set; }

    public int IdAvisoCredito { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int IdBeltaro { get; set; }

    public string? NumeroAtendimento { get; set; }

    /// <summary>
    /// Nothing here sums movements into FinAvisoCredito.TotalValorMov, which is a stored column.
    /// Callers keep the two in step.
    /// </summary>
    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinAvisoCredito IdAvisoCreditoNavigation { get; set; } = null!;

    public virtual ICollection<FinAvisoCreditoValor> FinAvisoCreditoValors { get; set; }
}
