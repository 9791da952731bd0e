/*
 * Holds one history entry for a cheque: an Anotacao text, a date, an optional user id and a
 * Responsavel name. It belongs to a single FinReceberCheque through IdReceberCheque and its
 * navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CHEQUE_HISTORICO.
/// </summary>
public partial class FinReceberChequeHistorico
{
    public int IdFinReceberChequeHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberCheque { get; set; }

    public int? IdUsuario { get; set; }

    public string? Responsavel { get; set; }

    public virtual FinReceberCheque IdReceberChequeNavigation { get; set; } = null!;
}
