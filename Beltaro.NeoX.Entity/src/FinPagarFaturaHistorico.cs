/*
 * Holds one annotation on a FinPagarFatura, with its Data, a Responsavel text and an optional
 * IdUsuario, plus the parent fatura through the navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_FATURA_HISTORICO.
/// </summary>
public partial class FinPagarFaturaHistorico
{
    public int IdFinPagarFaturaHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarFatura { get; set; }

    public int? IdUsuario { get; set; }

    public string? Responsavel { get; set; }

    public virtual FinPagarFatura IdPagarFaturaNavigation { get; set; } = null!;
}
