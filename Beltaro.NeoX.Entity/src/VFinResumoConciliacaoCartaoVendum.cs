/*
 * Holds one summary row of card sales reconciliation, with branch, network, brand and issue date
 * columns, system and file amounts, and record counts.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class VFinResumoConciliacaoCartaoVendum
{
    public long? Id { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdFilialPfj { get; set; }

    public string? CodigoFilial { get; set; }

    public string? NomeFilial { get; set; }

    public string? LxCodTefRede { get; set; }

    public string? DescTefRede { get; set; }

    public string? IdCodTefBandeira { get; set; }

    public string? DescTefBandeira { get; set; }

    public DateTime? Emissao { get; set; }

    public decimal? ValorBrutoSistema { get; set; }

    public decimal? ValorLiquidoSistema { get; set; }

    public decimal? ValorBrutoArquivo { get; set; }

    public decimal? ValorLiquidoArquivo { get; set; }

    public decimal? ValorConciliadoSistema { get; set; }

    public decimal? ValorPendenteConciliacao { get; set; }

    /// <summary>
    /// The record counts are nullable ints. With QtdeRegistrosSistema 5 and QtdeRegistrosArquivo
    /// null, ==, &lt; and &gt; all give false.
    /// </summary>
    public int? QtdeRegistrosSistema { get; set; }

    public int? QtdeRegistrosArquivo { get; set; }
}
