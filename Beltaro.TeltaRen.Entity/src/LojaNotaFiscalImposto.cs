/*
 * One tax line of a store invoice item: rate, incidence, base and amount per byte tax identifier,
 * plus flags for adding the tax after charges or after discounts. It repeats the five fields
 * CodigoFilial, NfNumero, SerieNf, ItemImpressao and SubItemTamanho of LojaNotaFiscalItem, whose
 * LojaNotaFiscalImpostos collection groups these records.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public partial class LojaNotaFiscalImposto
{
    public string CodigoFilial { get; set; } = null!;

    public string NfNumero { get; set; } = null!;

    public string SerieNf { get; set; } = null!;

    public string ItemImpressao { get; set; } = null!;

    public int SubItemTamanho { get; set; }

    /// <summary>
    /// IdImposto is a byte, so it holds 0 to 255; IdImpostoNavigation is the matching tax type.
    /// </summary>
    public byte IdImposto { get; set; }

    public decimal? TaxaImposto { get; set; }

    public byte? Incidencia { get; set; }

    public decimal? ValorImposto { get; set; }

    public decimal? BaseImposto { get; set; }

    public bool AgregaAposEncargo { get; set; }

    public bool AgregaAposDesconto { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public int? CtbLancamentoFinanceiro { get; set; }

    public int? CtbItemFinanceiro { get; set; }

    public int? Empresa { get; set; }

    public virtual CtbLancamentoItem? CtbLancamentoItem { get; set; }

    public virtual CtbLxImpostoTipo IdImpostoNavigation { get; set; } = null!;

    public virtual LojaNotaFiscal LojaNotaFiscal { get; set; } = null!;
}
