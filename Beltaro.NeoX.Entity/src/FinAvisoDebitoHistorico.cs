/*
 * Maps one FinAvisoDebitoHistorico entry, tied by its required IdAvisoDebito to one
 * FinAvisoDebito, which lists it in FinAvisoDebitoHistoricos. Data, IdUsuario, Anotacao and
 * Responsavel may all be null.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_AVISO_DEBITO_HISTORICO.
/// </summary>
public partial class FinAvisoDebitoHistorico
{
    public int IdFinAvisoDebitoHistorico { get; set; }

    public string? Anotacao { get; set; }

    public DateTime? Data { get; set; }

    public int IdAvisoDebito { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdUsuario { get; set; }

    public string? Responsavel { get; set; }

    public virtual FinAvisoDebito IdAvisoDebitoNavigation { get; set; } = null!;
}
