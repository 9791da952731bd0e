using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_FATURA_HISTORICO.
/// </summary>
public partial class FinReceberFaturaHistorico
{
    public int IdFinReceberFaturaHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required owner; IdUsuario and Responsavel are both optional, so a note may carry neither.
    /// </summary>
    public int IdReceberFatura { get; set; }

    public int? IdUsuario { get; set; }

    public string? Responsavel { get; set; }

    public virtual FinReceberFatura IdReceberFaturaNavigation { get; set; } = null!;
}
