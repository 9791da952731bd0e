/*
 * Entity for one TextoLegal string tied to a required imposto and operação. It may also link to a
 * finalidade, CST, modalidade base and UF id, and it carries Inativo and IndicaTextoItem flags.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_TEXTO_LEGAL.
/// </summary>
public partial class LcfImpostoTextoLegal
{
    public int IdImpostoTextoLegal { get; set; }

    /// <summary>
    /// Both dates are nullable here, unlike LcfImpostoRegra where the start date is required, so a
    /// date filter must handle a missing start as well as a missing end.
    /// </summary>
    public DateTime? DataFinalVigencia { get; set; }

    public DateTime? DataInicioVigencia { get; set; }

    public short? IdFinalidade { get; set; }

    public short IdImposto { get; set; }

    public short? IdImpostoCst { get; set; }

    public short? IdImpostoModalidadeBase { get; set; }

    public short IdOperacao { get; set; }

    public int? IdUf { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaTextoItem { get; set; }

    public string TextoLegal { get; set; } = null!;

    public virtual LcfFinalidade? IdFinalidadeNavigation { get; set; }

    public virtual LcfImposto IdImpostoNavigation { get; set; } = null!;

    public virtual LcfImpostoCst? IdImpostoCstNavigation { get; set; }

    public virtual LcfImpostoModalidadeBase? IdImpostoModalidadeBaseNavigation { get; set; }

    public virtual LcfOperacao IdOperacaoNavigation { get; set; } = null!;
}
