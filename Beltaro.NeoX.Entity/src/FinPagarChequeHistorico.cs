/*
 * Holds one annotation on a FinPagarCheque, with its Data, a Responsavel text and an optional
 * IdUsuario, plus the parent cheque through the navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_CHEQUE_HISTORICO.
/// </summary>
public partial class FinPagarChequeHistorico
{
    public int IdFinPagarChequeHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarCheque { get; set; }

    public int? IdUsuario { get; set; }

    public string? Responsavel { get; set; }

    public virtual FinPagarCheque IdPagarChequeNavigation { get; set; } = null!;
}
