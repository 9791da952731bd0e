/*
 * Join row pairing one LcfClassificacaoFiscal with one LcfUnidadeMedidaEx; both keys are required,
 * and both navigations stay null until they are set or loaded.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_CLASSIFICACAO_UNIDADE_EX.
/// </summary>
public partial class LcfClassificacaoUnidadeEx
{
    public int IdClassificacaoUnidadeEx { get; set; }

    public short IdClassifFiscal { get; set; }

    public int IdUnidadeMedidaEx { get; set; }

    public virtual LcfClassificacaoFiscal IdClassifFiscalNavigation { get; set; } = null!;

    public virtual LcfUnidadeMedidaEx IdUnidadeMedidaExNavigation { get; set; } = null!;
}
