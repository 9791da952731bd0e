/*
 * Holds one LCF_CODIGO_FISCAL_OPERACAO row keyed by IdCfop and nested through IdCfopSuperior,
 * which tax rules, CFOP rules, invoice items, LcfCfopOperacaoEntrada and LjvRegraFiscalSku rows
 * refer to. LcfImpostoRegra points here through three keys and LcfRegraCfop through three more, so
 * each key gets its own collection. The constructor starts all eleven collections empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_CODIGO_FISCAL_OPERACAO.
/// </summary>
public partial class LcfCodigoFiscalOperacao
{
    public LcfCodigoFiscalOperacao()
    {
        LcfCfopOperacaoEntrada = new HashSet<LcfCfopOperacaoEntrada>();
        InverseIdCfopSuperiorNavigation = new HashSet<LcfCodigoFiscalOperacao>();
        // The three LcfImpostoRegra sets follow its Exterior, Interestadual and Obrigatorio CFOP
        // keys; one rule shows up in several sets when those keys hold the same value.
        LcfImpostoRegraIdCfopExteriorNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdCfopInterestadualNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdCfopObrigatorioNavigations = new HashSet<LcfImpostoRegra>();
        // In the same way, LcfRegraCfop has separate Exterior, Interestadual and Interno CFOP
        // keys, each with its own collection.
        LcfRegraCfopIdCfopUfExteriorNavigations = new HashSet<LcfRegraCfop>();
        LcfRegraCfopIdCfopUfInterestadualNavigations = new HashSet<LcfRegraCfop>();
        LcfRegraCfopIdCfopUfInternoNavigations = new HashSet<LcfRegraCfop>();
        LjvRegraFiscalSkus = new HashSet<LjvRegraFiscalSku>();
        LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
        LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
    }

    /// <summary>
    /// Short key, matched by the short IdCfop on LcfCfopOperacaoEntrada.
    /// </summary>
    public short IdCfop { get; set; }

    public string CodCfop { get; set; } = null!;

    public string DescCfop { get; set; } = null!;

    public short? IdCfopSuperior { get; set; }

    public int? IdPais { get; set; }

    public bool Inativo { get; set; }

    public byte? LxRegiaoCfop { get; set; }

    public byte? LxTipoCfop { get; set; }

    /// <summary>
    /// Stored separately from IdCfopSuperior; this class does not compute it from the depth of the
    /// parent chain.
    /// </summary>
    public int? NivelCfop { get; set; }

    public string? ObsCfop { get; set; }

    public virtual LcfCodigoFiscalOperacao? IdCfopSuperiorNavigation { get; set; }

    public virtual ICollection<LcfCfopOperacaoEntrada> LcfCfopOperacaoEntrada { get; set; }

    public virtual ICollection<LcfCodigoFiscalOperacao> InverseIdCfopSuperiorNavigation { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdCfopExteriorNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdCfopInterestadualNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdCfopObrigatorioNavigations { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdCfopUfExteriorNavigations { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdCfopUfInterestadualNavigations { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdCfopUfInternoNavigations { get; set; }

    public virtual ICollection<LjvRegraFiscalSku> LjvRegraFiscalSkus { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }
}
