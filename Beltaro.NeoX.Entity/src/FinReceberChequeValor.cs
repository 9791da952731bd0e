/*
 * Holds one typed value of a cheque movement, linked to both the cheque and the movement. Unlike
 * the card value row, CambioMov here is non-nullable and defaults to 0, and there is no card
 * administrator link.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CHEQUE_VALOR.
/// </summary>
public partial class FinReceberChequeValor
{
    public int IdReceberChequeValor { get; set; }

    public decimal CambioMov { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberCheque { get; set; }

    public int IdReceberChequeMov { get; set; }

    public int? IdTipoValor { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinReceberCheque IdReceberChequeNavigation { get; set; } = null!;

    public virtual FinReceberChequeMov IdReceberChequeMovNavigation { get; set; } = null!;
}
