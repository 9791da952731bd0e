/*
 * Entity for one log text. Its IdIntegracaoFiscal is nullable, so a log row may exist without a
 * parent LcfIntegracaoFiscal.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_LOG_INTEGRACAO_FISCAL.
/// </summary>
public partial class LcfLogIntegracaoFiscal
{
    public int IdLogIntegracaoFiscal { get; set; }

    public DateTime? DataCriacao { get; set; }

    public int? IdIntegracaoFiscal { get; set; }

    public string? Log { get; set; }

    public virtual LcfIntegracaoFiscal? IdIntegracaoFiscalNavigation { get; set; }
}
