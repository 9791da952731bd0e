/*
 * Ties an optional IdFilialPfj to a required FinFluxoCaixa; a row with a null filial id is still
 * valid for this class.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FLUXO_CAIXA_FILIAL.
/// </summary>
public partial class FinFluxoCaixaFilial
{
    public int IdFluxoCaixaFilial { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdFluxoCaixa { get; set; }

    public int IdBeltaro { get; set; }

    public virtual FinFluxoCaixa IdFluxoCaixaNavigation { get; set; } = null!;
}
