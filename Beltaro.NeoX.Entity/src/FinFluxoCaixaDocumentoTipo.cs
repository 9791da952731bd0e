/*
 * Ties an optional IdDocumentoTipo to a required FinFluxoCaixa, with two day counts and an Inativo
 * flag.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FLUXO_CAIXA_DOCUMENTO_TIPO.
/// </summary>
public partial class FinFluxoCaixaDocumentoTipo
{
    public int IdFluxoCaixaDocumentoTipo { get; set; }

    public int? IdDocumentoTipo { get; set; }

    public int IdFluxoCaixa { get; set; }

    public int IdBeltaro { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Both counts are non-nullable ints that default to 0, with no range check here.
    /// </summary>
    public int QtdeDiasAtraso { get; set; }

    public int QtdeDiasD { get; set; }

    public virtual FinFluxoCaixa IdFluxoCaixaNavigation { get; set; } = null!;
}
