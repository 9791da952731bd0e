/*
 * Holds one movement on a FinPagarCheque with its date, LxTipoMov text, amounts and optional
 * FinAlineaCheque. It also collects the FinPagarChequeValor rows that point back to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_CHEQUE_MOV.
/// </summary>
public partial class FinPagarChequeMov
{
    public FinPagarChequeMov()
    {
        // Starts the collection empty so FinPagarChequeValor rows can be added to a new movement
        // before saving.
        FinPagarChequeValors = new HashSet<FinPagarChequeValor>();
    }

    public int IdPagarChequeMov { get; set; }

    public string? Alinea { get; set; }

    public DateTime? DataMov { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdFinAlineaCheque { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarCheque { get; set; }

    public string? LxTipoMov { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinAlineaCheque? IdFinAlineaChequeNavigation { get; set; }

    public virtual FinPagarCheque IdPagarChequeNavigation { get; set; } = null!;

    public virtual ICollection<FinPagarChequeValor> FinPagarChequeValors { get; set; }
}
