/*
 * Describes one rule that is keyed to a required LcfOperacao. It holds three optional
 * LcfCodigoFiscalOperacao references (UfInterno, UfInterestadual, UfExterior), optional
 * Finalidade, IndicadorFiscal and RegimeTributario values given separately for the Filial and Pfj
 * sides, an optional validity window and a Pontuacao score.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_REGRA_CFOP.
/// </summary>
public partial class LcfRegraCfop
{
    public int IdRegraCfop { get; set; }

    /// <summary>
    /// Both bounds are nullable, so code comparing dates against them must handle null; nothing
    /// here keeps the start before the end.
    /// </summary>
    public DateTime? DataFinalVigencia { get; set; }

    public DateTime? DataInicioVigencia { get; set; }

    public short? IdCfopUfExterior { get; set; }

    public short? IdCfopUfInterestadual { get; set; }

    public short? IdCfopUfInterno { get; set; }

    public short? IdFinalidade { get; set; }

    public short? IdFinalidadeItemFiscal { get; set; }

    public int? IdIndicadorFiscalFilial { get; set; }

    public int? IdIndicadorFiscalPfj { get; set; }

    public short IdOperacao { get; set; }

    public int? IdPais { get; set; }

    public short? IdRegimeTributarioFilial { get; set; }

    public short? IdRegimeTributarioPfj { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Non-nullable, so a new instance holds 0 until set.
    /// </summary>
    public int Pontuacao { get; set; }

    /// <summary>
    /// The three navigations share one target type, so each relies on its own key column; all three
    /// are optional.
    /// </summary>
    public virtual LcfCodigoFiscalOperacao? IdCfopUfExteriorNavigation { get; set; }

    public virtual LcfCodigoFiscalOperacao? IdCfopUfInterestadualNavigation { get; set; }

    public virtual LcfCodigoFiscalOperacao? IdCfopUfInternoNavigation { get; set; }

    public virtual LcfFinalidade? IdFinalidadeNavigation { get; set; }

    /// <summary>
    /// Like the CFOP group, these navigations come in pairs of the same type; LcfRegimeTributario
    /// carries the matching Filial and Pfj collections.
    /// </summary>
    public virtual LcfFinalidade? IdFinalidadeItemFiscalNavigation { get; set; }

    public virtual LcfIndicadorFiscalPfj? IdIndicadorFiscalFilialNavigation { get; set; }

    public virtual LcfIndicadorFiscalPfj? IdIndicadorFiscalPfjNavigation { get; set; }

    public virtual LcfOperacao IdOperacaoNavigation { get; set; } = null!;

    public virtual LcfRegimeTributario? IdRegimeTributarioFilialNavigation { get; set; }

    public virtual LcfRegimeTributario? IdRegimeTributarioPfjNavigation { get; set; }
}
