/*
 * Maps one FinAvisoCreditoValor row, which must hang under both a FinAvisoCredito and a
 * FinAvisoCreditoMov through two required keys, each matched by a navigation property. CambioMov
 * starts at 0 on a new instance, and ValorMov and ValorMovPadrao start null.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_CREDITO_VALOR.
/// </summary>
public partial class FinAvisoCreditoValor
{
    public int IdAvisoCreditoValor { get; set; }

    public decimal CambioMov { get; set; }

    public int IdAvisoCredito { get; set; }

    public int IdAvisoCreditoMov { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdTipoValor { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    /// <summary>
    /// The null! initializer only silences the nullable warning. A new instance still holds null
    /// here until the property is assigned or loaded.
    /// </summary>
    public virtual FinAvisoCredito IdAvisoCreditoNavigation { get; set; } = null!;

    public virtual FinAvisoCreditoMov IdAvisoCreditoMovNavigation { get; set; } = null!;
}
