/*
 * Describes an LcfOrigemMercadoria row with a byte key, a code, a description and flags, and
 * exposes five collections of dependent rows, each set to an empty HashSet by the constructor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_ORIGEM_MERCADORIA.
/// </summary>
public partial class LcfOrigemMercadoria
{
    /// <summary>
    /// Starting with empty sets lets callers Add related rows to a new instance without a null
    /// check.
    /// </summary>
    public LcfOrigemMercadoria()
    {
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
        LnfNotaFiscalItemEntrada = new HashSet<LnfNotaFiscalItemEntrada>();
        LnfNotaFiscalItemSaida = new HashSet<LnfNotaFiscalItemSaida>();
        PrdItemFiscals = new HashSet<PrdItemFiscal>();
        PrdSkuProdutos = new HashSet<PrdSkuProduto>();
    }

    /// <summary>
    /// A byte key allows only 256 values, 0 through 255.
    /// </summary>
    public byte IdOrigemMercadoria { get; set; }

    /// <summary>
    /// The null-forgiving initializer does not assign a value, so these strings are null on a new
    /// instance until set.
    /// </summary>
    public string CodOrigemMercadoria { get; set; } = null!;

    public string DescOrigemMercadoria { get; set; } = null!;

    public int? IdPais { get; set; }

    /// <summary>
    /// Both flags are false on a new instance.
    /// </summary>
    public bool Inativo { get; set; }

    public bool IndicaOrigemNacional { get; set; }

    public string? ObsOrigemMercadoria { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }

    public virtual ICollection<LnfNotaFiscalItemEntrada> LnfNotaFiscalItemEntrada { get; set; }

    public virtual ICollection<LnfNotaFiscalItemSaida> LnfNotaFiscalItemSaida { get; set; }

    public virtual ICollection<PrdItemFiscal> PrdItemFiscals { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutos { get; set; }
}
