/*
 * Maps one FinAvisoDebitoMov row under a required FinAvisoDebito. It gathers the
 * FinAvisoDebitoValor rows that name it through their IdAvisoDebitoMov key.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_DEBITO_MOV.
/// </summary>
public partial class FinAvisoDebitoMov
{
    /// <summary>
    /// The empty HashSet keeps FinAvisoDebitoValors non-null on a new instance, so value rows can
    /// be added at once.
    /// </summary>
    public FinAvisoDebitoMov()
    {
        FinAvisoDebitoValors = new HashSet<FinAvisoDebitoValor>();
    }

    public int IdAvisoDebitoMov { get; set; }

    public DateTime? DataMov { get; set; }

    public int IdAvisoDebito { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int IdBeltaro { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinAvisoDebito IdAvisoDebitoNavigation { get; set; } = null!;

    public virtual ICollection<FinAvisoDebitoValor> FinAvisoDebitoValors { get; set; }
}
