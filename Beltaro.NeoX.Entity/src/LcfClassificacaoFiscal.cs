/*
 * Holds one LCF_CLASSIFICACAO_FISCAL row, arranged in a tree through IdClassifFiscalSuperior, that
 * LcfImpostoRegra, LcfImpostoRegraNcm, LcfImpostoEmbutido, invoice item, LnfDiAdicao and Prd rows
 * all refer to. Several of those types point here through two different keys, so each key has its
 * own collection. The constructor fills every collection with an empty set, so none of them is
 * null on a new object.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_CLASSIFICACAO_FISCAL.
/// </summary>
public partial class LcfClassificacaoFiscal
{
    public LcfClassificacaoFiscal()
    {
        // Holds the child rows, whose IdClassifFiscalSuperior equals this row's IdClassifFiscal.
        InverseIdClassifFiscalSuperiorNavigation = new HashSet<LcfClassificacaoFiscal>();
        LcfClassificacaoServicos = new HashSet<LcfClassificacaoServico>();
        LcfClassificacaoUnidadeices = new HashSet<LcfClassificacaoUnidadeEx>();
        LcfCodEspecificadorStClassifs = new HashSet<LcfCodEspecificadorStClassif>();
        LcfImpostoEmbutidoIdClassifFiscalNavigations = new HashSet<LcfImpostoEmbutido>();
        LcfImpostoEmbutidoIdClassifFiscalServicoNavigations = new HashSet<LcfImpostoEmbutido>();
        // The Inicial and Final sets come from the two keys on LcfImpostoRegra (and likewise on
        // LcfImpostoRegraNcm) that are named for the start and end classification; a rule whose
        // start and end are the same row appears in both sets.
        LcfImpostoRegraIdClassifFiscalFinalNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdClassifFiscalInicialNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraNcmIdClassifFiscalFinalNavigations = new HashSet<LcfImpostoRegraNcm>();
        LcfImpostoRegraNcmIdClassifFiscalInicialNavigations = new HashSet<LcfImpostoRegraNcm>();
        LcfNveAtributos = new HashSet<LcfNveAtributo>();
        LnfDiAdicaos = new HashSet<LnfDiAdicao>();
        LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
        LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
        // PrdItemFiscal and LcfImpostoEmbutido each refer to a classification twice, once through
        // IdClassifFiscal and once through a Servico key, hence the paired collections.
        PrdItemFiscalIdClassifFiscalNavigations = new HashSet<PrdItemFiscal>();
        PrdItemFiscalIdClassifFiscalServicoNavigations = new HashSet<PrdItemFiscal>();
        PrdSkuProdutos = new HashSet<PrdSkuProduto>();
    }

    /// <summary>
    /// Short key; every key to it shown here, such as LcfClassificacaoServico.IdClassifFiscal and
    /// LcfImpostoEmbutido.IdClassifFiscal, is short as well.
    /// </summary>
    public short IdClassifFiscal { get; set; }

    public string CodClassifFiscal { get; set; } = null!;

    public string? CodExTipi { get; set; }

    public string DescClassifFiscal { get; set; } = null!;

    /// <summary>
    /// Null at the root of the tree; IndicaSuperior is a separately stored flag and is not derived
    /// from this value.
    /// </summary>
    public short? IdClassifFiscalSuperior { get; set; }

    /// <summary>
    /// No GeoPais navigation goes with this key.
    /// </summary>
    public int? IdPais { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaSuperior { get; set; }

    public byte? LxTipoClassifFiscal { get; set; }

    public string? ObsClassifFiscal { get; set; }

    public virtual LcfClassificacaoFiscal? IdClassifFiscalSuperiorNavigation { get; set; }

    public virtual ICollection<LcfClassificacaoFiscal> InverseIdClassifFiscalSuperiorNavigation { get; set; }

    public virtual ICollection<LcfClassificacaoServico> LcfClassificacaoServicos { get; set; }

    public virtual ICollection<LcfClassificacaoUnidadeEx> LcfClassificacaoUnidadeices { get; set; }

    public virtual ICollection<LcfCodEspecificadorStClassif> LcfCodEspecificadorStClassifs { get; set; }

    public virtual ICollection<LcfImpostoEmbutido> LcfImpostoEmbutidoIdClassifFiscalNavigations { get; set; }

    public virtual ICollection<LcfImpostoEmbutido> LcfImpostoEmbutidoIdClassifFiscalServicoNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdClassifFiscalFinalNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdClassifFiscalInicialNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegraNcm> LcfImpostoRegraNcmIdClassifFiscalFinalNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegraNcm> LcfImpostoRegraNcmIdClassifFiscalInicialNavigations { get; set; }

    public virtual ICollection<LcfNveAtributo> LcfNveAtributos { get; set; }

    public virtual ICollection<LnfDiAdicao> LnfDiAdicaos { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }

    public virtual ICollection<PrdItemFiscal> PrdItemFiscalIdClassifFiscalNavigations { get; set; }

    public virtual ICollection<PrdItemFiscal> PrdItemFiscalIdClassifFiscalServicoNavigations { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutos { get; set; }
}
