/*
 * Maps one FinAvisoDebitoValor row that needs both an IdAvisoDebito and an IdAvisoDebitoMov. It
 * therefore appears in FinAvisoDebito.FinAvisoDebitoValors and in
 * FinAvisoDebitoMov.FinAvisoDebitoValors.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_DEBITO_VALOR.
/// </summary>
public partial class FinAvisoDebitoValor
{
    public int IdAvisoDebitoValor { get; set; }

    public decimal CambioMov { get; set; }

    public int IdAvisoDebito { get; set; }

    public int IdAvisoDebitoMov { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// IdTipoValor is optional and has no navigation here, so it stays a raw id.
    /// </summary>
    public int? IdTipoValor { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinAvisoDebito IdAvisoDebitoNavigation { get; set; } = null!;

    public virtual FinAvisoDebitoMov IdAvisoDebitoMovNavigation { get; set; } = null!;
}
