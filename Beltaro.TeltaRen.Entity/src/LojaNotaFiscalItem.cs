/*
 * One line of a store invoice: description, quantity, unit price, value, discounts, fiscal codes,
 * and shares of freight and insurance. Each line owns two child collections, its NVE records and
 * its tax records. Both start as empty HashSets, so they are never null on a new instance.
 * Optional links point to fiscal classification, operation nature, ledger account, tax exception,
 * TributIcmsNavigation and the parent invoice.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaNotaFiscalItem
{
    public string CodigoFilial { get; set; } = null!;

    public string NfNumero { get; set; } = null!;

    public string SerieNf { get; set; } = null!;

    public string ItemImpressao { get; set; } = null!;

    public int SubItemTamanho { get; set; }

    public string DescricaoItem { get; set; } = null!;

    public decimal? QtdeItem { get; set; }

    public string CodigoItem { get; set; } = null!;

    public string Unidade { get; set; } = null!;

    public decimal? ValorItem { get; set; }

    public decimal? PrecoUnitario { get; set; }

    public decimal? PorcentagemItemRateio { get; set; }

    public decimal? DescontoItem { get; set; }

    public decimal? Peso { get; set; }

    public string? ObsItem { get; set; }

    public string? TributIcms { get; set; }

    public string TributOrigem { get; set; } = null!;

    public string? CodigoFiscalOperacao { get; set; }

    public string? ClassifFiscal { get; set; }

    public byte IndicadorCfop { get; set; }

    public int? IdExcecaoImposto { get; set; }

    public string? Referencia { get; set; }

    public string? ReferenciaItem { get; set; }

    public string? ReferenciaPedido { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? ContaContabil { get; set; }

    /// <summary>
    /// NaoSomaValor is only stored here; nothing in this class applies it to ValorItem or to any
    /// total.
    /// </summary>
    public bool NaoSomaValor { get; set; }

    /// <summary>
    /// ValorEncargos and ValorDescontos are non-nullable and start at 0. DescontoItem is nullable,
    /// so a missing discount can be null there but never in these two.
    /// </summary>
    public decimal ValorEncargos { get; set; }

    public decimal ValorDescontos { get; set; }

    public short? ItemNfe { get; set; }

    public decimal? ValorRateioFrete { get; set; }

    public decimal? ValorRateioSeguro { get; set; }

    public string? CodigoFci { get; set; }

    public string? OrigemItem { get; set; }

    public decimal? ValorAproxImpostos { get; set; }

    public int? IdCestNcm { get; set; }

    public string? CstIbsCbs { get; set; }

    public string? Cclasstrib { get; set; }

    public virtual ClassifFiscal? ClassifFiscalNavigation { get; set; }

    public virtual CtbLxNaturezasOperacao? CodigoFiscalOperacaoNavigation { get; set; }

    public virtual CtbContaPlano? ContaContabilNavigation { get; set; }

    public virtual CtbExcecaoImposto? IdExcecaoImpostoNavigation { get; set; }

    /// <summary>
    /// Declared non-nullable but initialised with null!, so it is null until it is loaded or
    /// assigned. It pairs with the byte IndicadorCfop, while every other lookup on the line is
    /// nullable.
    /// </summary>
    public virtual CtbLxIndicadorCfop IndicadorCfopNavigation { get; set; } = null!;

    public virtual ICollection<LojaNotaFiscalItemNve> LojaNotaFiscalItemNves { get; set; } = new HashSet<LojaNotaFiscalItemNve>();

    public virtual ICollection<LojaNotaFiscalImposto> LojaNotaFiscalImpostos { get; set; } = new HashSet<LojaNotaFiscalImposto>();

    public virtual LojaNotaFiscal? LojaNotaFiscal { get; set; }

    public virtual TributIcm? TributIcmsNavigation { get; set; }
}
