/*
 * Holds one log text with its creation time, attached to the owning FinIntegracaoFiscal that the
 * navigation at the end exposes once loaded.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_LOG_INTEGRACAO_FISCAL.
/// </summary>
public partial class FinLogIntegracaoFiscal
{
    public int IdLogIntegracaoFiscal { get; set; }

    public DateTime? DataCriacao { get; set; }

    public int IdIntegracaoFiscal { get; set; }

    public int IdBeltaro { get; set; }

    public string? Log { get; set; }

    public virtual FinIntegracaoFiscal IdIntegracaoFiscalNavigation { get; set; } = null!;
}
