/*
 * Entity for one extra classif fiscal range attached to a tax rule through the long
 * IdImpostoRegra. Start and end are both required as a code and as a short id, and each id is tied
 * to its own LcfClassificacaoFiscal navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_REGRA_NCM.
/// </summary>
public partial class LcfImpostoRegraNcm
{
    public int IdImpostoRegraNcm { get; set; }

    public string CodClassifFiscalFinal { get; set; } = null!;

    public string CodClassifFiscalInicial { get; set; } = null!;

    public short IdClassifFiscalFinal { get; set; }

    public short IdClassifFiscalInicial { get; set; }

    public long IdImpostoRegra { get; set; }

    public int PontuacaoComplementarNcm { get; set; }

    public virtual LcfClassificacaoFiscal IdClassifFiscalFinalNavigation { get; set; } = null!;

    public virtual LcfClassificacaoFiscal IdClassifFiscalInicialNavigation { get; set; } = null!;

    public virtual LcfImpostoRegra IdImpostoRegraNavigation { get; set; } = null!;
}
