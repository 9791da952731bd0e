/*
 * Holds one movement against a card receivable installment: a date, a ValorMov with its Padrao
 * twin and an optional IdDocMovResumo. It links to its installment through
 * IdFinReceberCartaoParcela, and it collects the FinReceberCartaoValor rows that reference it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CARTAO_MOV.
/// </summary>
public partial class FinReceberCartaoMov
{
    public FinReceberCartaoMov()
    {
        // Starts as an empty set, never null, so values can be added to a new movement before it
        // is saved.
        FinReceberCartaoValors = new HashSet<FinReceberCartaoValor>();
    }

    public int IdReceberCartaoMov { get; set; }

    public DateTime? DataMov { get; set; }

    public int? IdDocMovResumo { get; set; }

    public int IdFinReceberCartaoParcela { get; set; }

    public int IdBeltaro { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinReceberCartaoParcela IdFinReceberCartaoParcelaNavigation { get; set; } = null!;

    public virtual ICollection<FinReceberCartaoValor> FinReceberCartaoValors { get; set; }
}
