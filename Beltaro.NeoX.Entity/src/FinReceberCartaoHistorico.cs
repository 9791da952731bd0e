/*
 * Holds one history entry for a card receivable: an Anotacao text, a date, an optional user id and
 * a Responsavel name. It belongs to a single FinReceberCartao through IdReceberCartao and its
 * navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CARTAO_HISTORICO.
/// </summary>
public partial class FinReceberCartaoHistorico
{
    public int IdFinReceberCartaoHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberCartao { get; set; }

    public int? IdUsuario { get; set; }

    public string? Responsavel { get; set; }

    public virtual FinReceberCartao IdReceberCartaoNavigation { get; set; } = null!;
}
