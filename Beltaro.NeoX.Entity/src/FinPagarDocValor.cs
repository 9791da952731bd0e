/*
 * Holds one amount row that belongs both to a FinPagarDoc and to one of its FinPagarDocMov rows,
 * with an optional IdTipoValor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_DOC_VALOR.
/// </summary>
public partial class FinPagarDocValor
{
    public int IdPagarDocValor { get; set; }

    /// <summary>
    /// Non-nullable, so it is saved as 0 when never assigned.
    /// </summary>
    public decimal CambioMov { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarDoc { get; set; }

    public int IdPagarDocMov { get; set; }

    public int? IdTipoValor { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinPagarDoc IdPagarDocNavigation { get; set; } = null!;

    public virtual FinPagarDocMov IdPagarDocMovNavigation { get; set; } = null!;
}
