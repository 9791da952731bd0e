/*
 * Holds one movement on a FinPagarDoc with its date, LxTipoMov text and amounts. It also collects
 * the FinPagarDocValor rows that point back to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_DOC_MOV.
/// </summary>
public partial class FinPagarDocMov
{
    public FinPagarDocMov()
    {
        // Starts the collection empty so valor rows can be added before saving.
        FinPagarDocValors = new HashSet<FinPagarDocValor>();
    }

    public int IdPagarDocMov { get; set; }

    public string? Alinea { get; set; }

    public DateTime? DataMov { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarDoc { get; set; }

    public string? LxTipoMov { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinPagarDoc IdPagarDocNavigation { get; set; } = null!;

    public virtual ICollection<FinPagarDocValor> FinPagarDocValors { get; set; }
}
