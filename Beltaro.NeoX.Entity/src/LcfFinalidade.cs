/*
 * Holds one LCF_FINALIDADE row, with Indica* flags named after the contexts that use it, which
 * many rule, invoice and product tables refer to. LcfImpostoRegra refers to it through three keys
 * and LcfRegraCfop through two, so those types get one collection per key. The constructor starts
 * all fourteen collections empty, so none is null on a new object.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_FINALIDADE.
/// </summary>
public partial class LcfFinalidade
{
    public LcfFinalidade()
    {
        // Split by the LcfImpostoRegra key that points here (FinalidadeItemFiscal,
        // FinalidadeOperacao and FinalidadeStkMov); a rule that uses this row for several keys is
        // in each matching set.
        LcfImpostoRegraIdFinalidadeItemFiscalNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdFinalidadeOperacaoNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdFinalidadeStkMovNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraOperacaos = new HashSet<LcfImpostoRegraOperacao>();
        LcfImpostoTextoLegals = new HashSet<LcfImpostoTextoLegal>();
        LcfOperacaoFinalidades = new HashSet<LcfOperacaoFinalidade>();
        // LcfRegraCfop has two keys to this table, IdFinalidade and IdFinalidadeItemFiscal, hence
        // two collections.
        LcfRegraCfopIdFinalidadeNavigations = new HashSet<LcfRegraCfop>();
        LcfRegraCfopIdFinalidadeItemFiscalNavigations = new HashSet<LcfRegraCfop>();
        LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
        PrdItemFiscalCests = new HashSet<PrdItemFiscalCest>();
        PrdItemFiscals = new HashSet<PrdItemFiscal>();
        PrdSkuCests = new HashSet<PrdSkuCest>();
        PrdSkuProdutos = new HashSet<PrdSkuProduto>();
        LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
    }

    public short IdFinalidade { get; set; }

    public string DescFinalidade { get; set; } = null!;

    public bool Inativo { get; set; }

    /// <summary>
    /// The Indica* flags are independent stored booleans; this class does not compare them with
    /// which collections hold rows.
    /// </summary>
    public bool IndicaItemFiscal { get; set; }

    public bool IndicaNfEntrada { get; set; }

    public bool IndicaNfSaida { get; set; }

    public bool IndicaProduto { get; set; }

    public bool IndicaStkMov { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdFinalidadeItemFiscalNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdFinalidadeOperacaoNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdFinalidadeStkMovNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegraOperacao> LcfImpostoRegraOperacaos { get; set; }

    public virtual ICollection<LcfImpostoTextoLegal> LcfImpostoTextoLegals { get; set; }

    public virtual ICollection<LcfOperacaoFinalidade> LcfOperacaoFinalidades { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdFinalidadeNavigations { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdFinalidadeItemFiscalNavigations { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }

    public virtual ICollection<PrdItemFiscalCest> PrdItemFiscalCests { get; set; }

    public virtual ICollection<PrdItemFiscal> PrdItemFiscals { get; set; }

    public virtual ICollection<PrdSkuCest> PrdSkuCests { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutos { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }
}
