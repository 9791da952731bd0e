/*
 * Holds one movement on a cheque: a date, an LxTipoMov code, and an amount with its Padrao twin.
 * The alinea is kept both as a string and as an optional link to FinAlineaCheque. The movement
 * belongs to one cheque and collects the FinReceberChequeValor rows that reference it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CHEQUE_MOV.
/// </summary>
public partial class FinReceberChequeMov
{
    public FinReceberChequeMov()
    {
        // Starts as an empty set, never null, on a new movement.
        FinReceberChequeValors = new HashSet<FinReceberChequeValor>();
    }

    public int IdReceberChequeMov { get; set; }

    public string? Alinea { get; set; }

    public DateTime? DataMov { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int? IdFinAlineaCheque { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberCheque { get; set; }

    public string? LxTipoMov { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinAlineaCheque? IdFinAlineaChequeNavigation { get; set; }

    public virtual FinReceberCheque IdReceberChequeNavigation { get; set; } = null!;

    public virtual ICollection<FinReceberChequeValor> FinReceberChequeValors { get; set; }
}
