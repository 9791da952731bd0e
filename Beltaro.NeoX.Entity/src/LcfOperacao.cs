/*
 * Entity for one operação keyed by short, with descriptions, an Inativo flag and optional byte
 * codes. Eight collections of rows reference it, among them tax rules, per-rule operation links,
 * legal texts and operação-finalidade pairs.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_OPERACAO.
/// </summary>
public partial class LcfOperacao
{
    /// <summary>
    /// LcfImpostoRegras holds rules whose required IdOperacao is this one, while
    /// LcfImpostoRegraOperacaos holds the extra operation links. A rule can reach this operação
    /// through either or both.
    /// </summary>
    public LcfOperacao()
    {
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraOperacaos = new HashSet<LcfImpostoRegraOperacao>();
        LcfImpostoTextoLegals = new HashSet<LcfImpostoTextoLegal>();
        LcfOperacaoFinalidades = new HashSet<LcfOperacaoFinalidade>();
        LcfOperacaoPerfils = new HashSet<LcfOperacaoPerfil>();
        LcfRegraCfops = new HashSet<LcfRegraCfop>();
        PrdItemFiscalCests = new HashSet<PrdItemFiscalCest>();
        PrdSkuCests = new HashSet<PrdSkuCest>();
    }

    public short IdOperacao { get; set; }

    public string DescOperacao { get; set; } = null!;

    public string? DescOperacaoDetalhada { get; set; }

    public bool Inativo { get; set; }

    public byte? LxFinalidadeEmissaoNf { get; set; }

    public byte? LxTipoOperacao { get; set; }

    public string? UiClasseNome { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }

    public virtual ICollection<LcfImpostoRegraOperacao> LcfImpostoRegraOperacaos { get; set; }

    public virtual ICollection<LcfImpostoTextoLegal> LcfImpostoTextoLegals { get; set; }

    public virtual ICollection<LcfOperacaoFinalidade> LcfOperacaoFinalidades { get; set; }

    public virtual ICollection<LcfOperacaoPerfil> LcfOperacaoPerfils { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfops { get; set; }

    public virtual ICollection<PrdItemFiscalCest> PrdItemFiscalCests { get; set; }

    public virtual ICollection<PrdSkuCest> PrdSkuCests { get; set; }
}
