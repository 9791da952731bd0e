/*
 * Holds one LCF_IMPOSTO row, the tax definition that CSTs, legal frameworks, formula items, rules,
 * legal texts, nature-of-revenue rows and the invoice, atendimento, ECF and DI tax lines all refer
 * to by IdImposto. Its own values are a code, an optional XML code, IdBeltaro, an LxIncidencia
 * byte and two incidence flags. The constructor starts all sixteen collections as empty sets, so
 * code can add to them or enumerate them without null checks.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_IMPOSTO.
/// </summary>
public partial class LcfImposto
{
    public LcfImposto()
    {
        LnfNotaFiscalEntradaImpostoSum = new HashSet<LnfNotaFiscalEntradaImpostoSum>();
        LnfNotaFiscalSaidaImpostoSum = new HashSet<LnfNotaFiscalSaidaImpostoSum>();
        LcfEnquadramentoLegals = new HashSet<LcfEnquadramentoLegal>();
        LcfFormulaItems = new HashSet<LcfFormulaItem>();
        LcfImpostoCsts = new HashSet<LcfImpostoCst>();
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
        LcfImpostoTextoLegals = new HashSet<LcfImpostoTextoLegal>();
        LcfMotivoDesoneracaos = new HashSet<LcfMotivoDesoneracao>();
        LcfNaturezaReceita = new HashSet<LcfNaturezaReceitum>();
        LjvAtendimentoImpostos = new HashSet<LjvAtendimentoImposto>();
        LjvCadRegraFiscals = new HashSet<LjvCadRegraFiscal>();
        LjvEcfReducaoTotalizadors = new HashSet<LjvEcfReducaoTotalizador>();
        LnfDiAdicaoImpostos = new HashSet<LnfDiAdicaoImposto>();
        LnfNotaFiscalItemEntradaImpostos = new HashSet<LnfNotaFiscalItemEntradaImposto>();
        LnfNotaFiscalItemSaidaImpostoDevs = new HashSet<LnfNotaFiscalItemSaidaImpostoDev>();
        LnfNotaFiscalItemSaidaImpostos = new HashSet<LnfNotaFiscalItemSaidaImposto>();
    }

    /// <summary>
    /// Short key; LcfImpostoCst.IdImposto, LcfEnquadramentoLegal.IdImposto and
    /// LcfFormulaItem.IdImposto are short as well, the last one nullable.
    /// </summary>
    public short IdImposto { get; set; }

    public int IdBeltaro { get; set; }

    public string CodImposto { get; set; } = null!;

    public string DescImposto { get; set; } = null!;

    public string? CodImpostoXml { get; set; }

    /// <summary>
    /// This class only stores these flags and computes nothing from them.
    /// </summary>
    public bool IncideAposAcrescimo { get; set; }

    public bool IncideAposDesconto { get; set; }

    /// <summary>
    /// Non-nullable byte, so a new object holds 0 until a value is set.
    /// </summary>
    public byte LxIncidencia { get; set; }

    public bool Inativo { get; set; }

    public virtual ICollection<LnfNotaFiscalEntradaImpostoSum> LnfNotaFiscalEntradaImpostoSum { get; set; }

    public virtual ICollection<LnfNotaFiscalSaidaImpostoSum> LnfNotaFiscalSaidaImpostoSum { get; set; }

    public virtual ICollection<LcfEnquadramentoLegal> LcfEnquadramentoLegals { get; set; }

    public virtual ICollection<LcfFormulaItem> LcfFormulaItems { get; set; }

    public virtual ICollection<LcfImpostoCst> LcfImpostoCsts { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }

    public virtual ICollection<LcfImpostoTextoLegal> LcfImpostoTextoLegals { get; set; }

    public virtual ICollection<LcfMotivoDesoneracao> LcfMotivoDesoneracaos { get; set; }

    public virtual ICollection<LcfNaturezaReceitum> LcfNaturezaReceita { get; set; }

    public virtual ICollection<LjvAtendimentoImposto> LjvAtendimentoImpostos { get; set; }

    public virtual ICollection<LjvCadRegraFiscal> LjvCadRegraFiscals { get; set; }

    public virtual ICollection<LjvEcfReducaoTotalizador> LjvEcfReducaoTotalizadors { get; set; }

    public virtual ICollection<LnfDiAdicaoImposto> LnfDiAdicaoImpostos { get; set; }

    /// <summary>
    /// Entry and exit item tax lines have separate collections, and exit items have
    /// LnfNotaFiscalItemSaidaImpostoDevs as a third set.
    /// </summary>
    public virtual ICollection<LnfNotaFiscalItemEntradaImposto> LnfNotaFiscalItemEntradaImpostos { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaidaImpostoDev> LnfNotaFiscalItemSaidaImpostoDevs { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaidaImposto> LnfNotaFiscalItemSaidaImpostos { get; set; }
}
