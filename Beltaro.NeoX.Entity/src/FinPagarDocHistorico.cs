/*
 * Holds one annotation on a FinPagarDoc, with its Data, a Responsavel text and an optional
 * IdUsuario, plus the parent document through the navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_DOC_HISTORICO.
/// </summary>
public partial class FinPagarDocHistorico
{
    public int IdFinPagarDocHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarDoc { get; set; }

    public int? IdUsuario { get; set; }

    public string? Responsavel { get; set; }

    public virtual FinPagarDoc IdPagarDocNavigation { get; set; } = null!;
}
