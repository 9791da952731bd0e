/*
 * Holds one amount row that belongs both to a FinPagarCheque and to one of its FinPagarChequeMov
 * rows, with an optional IdTipoValor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_CHEQUE_VALOR.
/// </summary>
public partial class FinPagarChequeValor
{
    public int IdPagarChequeValor { get; set; }

    /// <summary>
    /// Non-nullable, so it is saved as 0 when never assigned.
    /// </summary>
    public decimal CambioMov { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarCheque { get; set; }

    public int IdPagarChequeMov { get; set; }

    public int? IdTipoValor { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinPagarCheque IdPagarChequeNavigation { get; set; } = null!;

    public virtual FinPagarChequeMov IdPagarChequeMovNavigation { get; set; } = null!;
}
