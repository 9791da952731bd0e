/*
 * Holds one LCF_IMPOSTO_CST row, a situation code belonging to a required LcfImposto, and lists
 * the rules, legal texts, LcfNaturezaReceitum, LjvAtendimentoImposto and LjvCadRegraFiscal rows
 * that use it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO_CST.
/// </summary>
public partial class LcfImpostoCst
{
    public LcfImpostoCst()
    {
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
        LcfImpostoTextoLegals = new HashSet<LcfImpostoTextoLegal>();
        LcfNaturezaReceita = new HashSet<LcfNaturezaReceitum>();
        LjvAtendimentoImpostos = new HashSet<LjvAtendimentoImposto>();
        LjvCadRegraFiscals = new HashSet<LjvCadRegraFiscal>();
    }

    public short IdImpostoCst { get; set; }

    public string CodSituacaoTributaria { get; set; } = null!;

    public string DescSituacaoTributaria { get; set; } = null!;

    /// <summary>
    /// Required, so every row belongs to one tax; IdImpostoNavigation is still null until set or
    /// loaded, despite its non-nullable type.
    /// </summary>
    public short IdImposto { get; set; }

    public byte? LxEntradaSaida { get; set; }

    /// <summary>
    /// Optional with no default, so it is null on a new object.
    /// </summary>
    public string? TagXml { get; set; }

    public virtual LcfImposto IdImpostoNavigation { get; set; } = null!;

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }

    public virtual ICollection<LcfImpostoTextoLegal> LcfImpostoTextoLegals { get; set; }

    public virtual ICollection<LcfNaturezaReceitum> LcfNaturezaReceita { get; set; }

    public virtual ICollection<LjvAtendimentoImposto> LjvAtendimentoImpostos { get; set; }

    public virtual ICollection<LjvCadRegraFiscal> LjvCadRegraFiscals { get; set; }
}
