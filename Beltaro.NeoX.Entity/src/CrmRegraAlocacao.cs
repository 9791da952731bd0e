/*
 * Maps LX_CRM.CRM_REGRA_ALOCACAO, a rule with a required code and description and an optional
 * ParametroRegra string that this class leaves unparsed.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_REGRA_ALOCACAO.
/// </summary>
public partial class CrmRegraAlocacao
{
    public int IdRegraAlocacao { get; set; }

    public string CodRegraAlocacao { get; set; } = null!;

    public string DescRegraAlocacao { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public string? ParametroRegra { get; set; }
}
