/*
 * Plain data holder for one line of a SAT receipt, holding the item, quantities, prices,
 * discounts, charges and fiscal codes. It has required links to the receipt and to a CFOP
 * indicator, optional links to the fiscal classification, tax exception and ICMS tax, and the tax
 * rows of the line.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Line of a SAT receipt; CodigoFilial, IdLojaCfSat, ItemImpressao and SubItemTamanho identify it.
/// </summary>
public partial class LojaCfSatItem
{
    /// <summary>
    /// The first two fields point to the owning LojaCfSat. ItemImpressao and SubItemTamanho tell
    /// lines apart within that receipt, and LojaCfSatImposto repeats all four.
    /// </summary>
    public string CodigoFilial { get; set; } = null!;

    public int IdLojaCfSat { get; set; }

    public short ItemImpressao { get; set; }

    public short SubItemTamanho { get; set; }

    public string? CodigoItem { get; set; }

    public string? DescricaoItem { get; set; }

    public decimal? QtdeItem { get; set; }

    public string? Unidade { get; set; }

    public decimal? PrecoUnitario { get; set; }

    public decimal? ValorItem { get; set; }

    public decimal? DescontoItem { get; set; }

    public decimal? ValorDescontos { get; set; }

    public decimal? Encargos { get; set; }

    public decimal? ValorEncargos { get; set; }

    public decimal? PorcentagemItemRateio { get; set; }

    public decimal? PesoLiquido { get; set; }

    public string? ObsItem { get; set; }

    public string? TributIcms { get; set; }

    public string? TributOrigem { get; set; }

    public string? CodigoFiscalOperacao { get; set; }

    public string? ClassifFiscal { get; set; }

    /// <summary>
    /// Unlike the other fiscal codes here, this one cannot be null, matching the non-null
    /// IndicadorCfopNavigation.
    /// </summary>
    public byte IndicadorCfop { get; set; }

    /// <summary>
    /// Optional; when it is null, IdExcecaoImpostoNavigation has nothing to point at.
    /// </summary>
    public int? IdExcecaoImposto { get; set; }

    public string? Referencia { get; set; }

    public string? ReferenciaItem { get; set; }

    public string? ReferenciaPedido { get; set; }

    public string? ContaContabil { get; set; }

    public int? IdCestNcm { get; set; }

    public string? CodigoFci { get; set; }

    public string? OrigemItem { get; set; }

    public decimal? ValorAproxImpostos { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual LojaCfSat LojaCfSat { get; set; } = null!;

    public virtual ClassifFiscal? ClassifFiscalNavigation { get; set; }

    public virtual CtbExcecaoImposto? IdExcecaoImpostoNavigation { get; set; }

    public virtual CtbLxIndicadorCfop IndicadorCfopNavigation { get; set; } = null!;

    public virtual TributIcm? TributIcmsNavigation { get; set; }

    /// <summary>
    /// Tax rows of this line; the collection starts empty.
    /// </summary>
    public virtual ICollection<LojaCfSatImposto> LojaCfSatImpostos { get; set; } = new List<LojaCfSatImposto>();
}
