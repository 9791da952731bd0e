/*
 * Holds one LCF_COD_ESPECIFICADOR_ST row keyed by IdCest, which classification links, invoice
 * items, PrdItemFiscal, PrdItemFiscalCest, PrdSkuCest and PrdSkuProduto rows refer to. Its link to
 * LcfClassificacaoFiscal runs through LcfCodEspecificadorStClassif rows, while CodClassifFiscal
 * here is only a text code with no navigation.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_COD_ESPECIFICADOR_ST.
/// </summary>
public partial class LcfCodEspecificadorSt
{
    public LcfCodEspecificadorSt()
    {
        LcfCodEspecificadorStClassifs = new HashSet<LcfCodEspecificadorStClassif>();
        LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
        LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
        PrdItemFiscalCests = new HashSet<PrdItemFiscalCest>();
        PrdItemFiscals = new HashSet<PrdItemFiscal>();
        PrdSkuCests = new HashSet<PrdSkuCest>();
        PrdSkuProdutos = new HashSet<PrdSkuProduto>();
    }

    /// <summary>
    /// Int key, matched by LcfCodEspecificadorStClassif.IdCest.
    /// </summary>
    public int IdCest { get; set; }

    public string CodCest { get; set; } = null!;

    public string? CodClassifFiscal { get; set; }

    public string DescCest { get; set; } = null!;

    public bool Inativo { get; set; }

    /// <summary>
    /// Stored flag only; unlike LcfClassificacaoFiscal, this class has no parent key or
    /// self-reference to go with it.
    /// </summary>
    public bool IndicaSuperior { get; set; }

    public virtual ICollection<LcfCodEspecificadorStClassif> LcfCodEspecificadorStClassifs { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }

    public virtual ICollection<PrdItemFiscalCest> PrdItemFiscalCests { get; set; }

    public virtual ICollection<PrdItemFiscal> PrdItemFiscals { get; set; }

    public virtual ICollection<PrdSkuCest> PrdSkuCests { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutos { get; set; }
}
