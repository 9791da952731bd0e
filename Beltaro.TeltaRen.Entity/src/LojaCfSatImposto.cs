/*
 * Plain data holder for one tax amount on a SAT receipt line. It holds rates, bases and amounts in
 * two sets, the plain ones and the ones suffixed Lf, plus links to the line and to the tax type.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Tax of a SAT receipt line; the line's key plus IdImposto identify it.
/// </summary>
public partial class LojaCfSatImposto
{
    /// <summary>
    /// These four fields repeat the key of the owning LojaCfSatItem, which is why that navigation
    /// is declared non-null.
    /// </summary>
    public string CodigoFilial { get; set; } = null!;

    public int IdLojaCfSat { get; set; }

    public short ItemImpressao { get; set; }

    public short SubItemTamanho { get; set; }

    /// <summary>
    /// Byte code that resolves to the required CtbLxImpostoTipo below.
    /// </summary>
    public byte IdImposto { get; set; }

    public decimal? TaxaImposto { get; set; }

    public decimal? ValorImposto { get; set; }

    public decimal? BaseImposto { get; set; }

    public decimal? ValorContabil { get; set; }

    public decimal? ValorImpostoIsento { get; set; }

    public decimal? ValorImpostoNaoTributavel { get; set; }

    public decimal? ValorImpostoOutros { get; set; }

    public decimal? TaxaImpostoLf { get; set; }

    public decimal? ValorImpostoLf { get; set; }

    public decimal? BaseImpostoLf { get; set; }

    public string? NomeImpostoSefaz { get; set; }

    public byte? Incidencia { get; set; }

    public bool? AgregaAposEncargo { get; set; }

    public bool? AgregaAposDesconto { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public virtual LojaCfSatItem LojaCfSatItem { get; set; } = null!;

    public virtual CtbLxImpostoTipo IdImpostoNavigation { get; set; } = null!;
}
