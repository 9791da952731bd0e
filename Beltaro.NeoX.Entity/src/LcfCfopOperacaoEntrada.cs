/*
 * Joins one LcfCodigoFiscalOperacao to one LcfOperacaoFinalidade through IdCfop and
 * IdOperacaoFinalidade, with its own DescCfop text; both navigations are null until loaded.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_CFOP_OPERACAO_ENTRADA.
/// </summary>
public partial class LcfCfopOperacaoEntrada
{
    public int IdCfopOperacaoEntrada { get; set; }

    public string DescCfop { get; set; } = null!;

    public short IdCfop { get; set; }

    public int IdOperacaoFinalidade { get; set; }

    public virtual LcfCodigoFiscalOperacao IdCfopNavigation { get; set; } = null!;

    public virtual LcfOperacaoFinalidade IdOperacaoFinalidadeNavigation { get; set; } = null!;
}
