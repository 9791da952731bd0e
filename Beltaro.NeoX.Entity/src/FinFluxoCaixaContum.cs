/*
 * Link row joining one FinFluxoCaixa to one FinContum; both references are required, and each
 * parent declares a FinFluxoCaixaConta collection of these rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FLUXO_CAIXA_CONTA.
/// </summary>
public partial class FinFluxoCaixaContum
{
    public int IdFluxoCaixaConta { get; set; }

    public int IdContaFinanceira { get; set; }

    public int IdFluxoCaixa { get; set; }

    public int IdBeltaro { get; set; }

    public virtual FinContum IdContaFinanceiraNavigation { get; set; } = null!;

    public virtual FinFluxoCaixa IdFluxoCaixaNavigation { get; set; } = null!;
}
