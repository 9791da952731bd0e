/*
 * Holds one typed value of a card movement: an optional IdTipoValor, an amount with its Padrao
 * twin, a nullable CambioMov and an optional card administrator. It references the installment
 * directly and also the movement, which has its own installment key. The two keys are set
 * independently.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_CARTAO_VALOR.
/// </summary>
public partial class FinReceberCartaoValor
{
    public int IdReceberCartaoValor { get; set; }

    public decimal? CambioMov { get; set; }

    public int? IdAdmCartao { get; set; }

    public int IdFinReceberCartaoParcela { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberCartaoMov { get; set; }

    public int? IdTipoValor { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinAdmCartao? IdAdmCartaoNavigation { get; set; }

    public virtual FinReceberCartaoParcela IdFinReceberCartaoParcelaNavigation { get; set; } = null!;

    public virtual FinReceberCartaoMov IdReceberCartaoMovNavigation { get; set; } = null!;
}
