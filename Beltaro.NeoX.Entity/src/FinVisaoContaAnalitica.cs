/*
 * Holds one analytic line under a view account: an optional IdContaFinanceira, a display order, an
 * optional Porcentagem and LxTotalizaComo byte, and the OcultaDre flag. Its parent navigation is
 * nullable, matching the optional IdFinVisaoConta key.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_VISAO_CONTA_ANALITICA.
/// </summary>
public partial class FinVisaoContaAnalitica
{
    public int IdFinVisaoContaAnalitica { get; set; }

    public string? DescVisaoConta { get; set; }

    public int? IdContaFinanceira { get; set; }

    public int? IdFinVisaoConta { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxTotalizaComo { get; set; }

    public bool OcultaDre { get; set; }

    public int OrdemAnalitica { get; set; }

    public decimal? Porcentagem { get; set; }

    public virtual FinVisaoContum? IdFinVisaoContaNavigation { get; set; }
}
