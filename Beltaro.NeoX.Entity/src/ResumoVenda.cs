/*
 * Carries a flat sales summary row: store and SKU codes and names, an attendance id, date and
 * type, item and ticket counts, and money totals for gross, discount, surcharge, gift-voucher,
 * return and net amounts. It has no object references or collections, so it does not link to the
 * other entities. Unlike the other files, it uses a file-scoped namespace and nullable reference
 * annotations, where string? marks text that may be missing.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the view LX_LJV.RESUMO_VENDAS; it has no key, so EF Core reads it without tracking.
/// </summary>
public partial class ResumoVenda
{
    public string? CodLoja { get; set; }

    public string? CodSku { get; set; }

    public DateTime? DataAtendimento { get; set; }

    public string? DescLoja { get; set; }

    public string? DescSku { get; set; }

    public int? IdAtendimento { get; set; }

    public int? IdBandeiraRede { get; set; }

    /// <summary>
    /// The only non-nullable string; = null! silences the compiler's nullable warning, and the
    /// property still holds null until a value is assigned.
    /// </summary>
    public string IndicaCupomVendaDevolucao { get; set; } = null!;

    public byte? LxTipoAtendimento { get; set; }

    public int? NumeroCupomDevolucao { get; set; }

    public int? NumeroCupomVenda { get; set; }

    public decimal? Pa { get; set; }

    public decimal? Participacao { get; set; }

    public decimal? PrecoMedio { get; set; }

    /// <summary>
    /// The quantity columns and the two int counts are non-nullable and read 0 when unset, while
    /// the money columns below are decimal?, so a missing amount stays null instead of reading 0.
    /// </summary>
    public decimal QtdeItemBruto { get; set; }

    public decimal QtdeItemDevolucao { get; set; }

    public decimal QtdeItemValePresente { get; set; }

    public decimal QtdeItemVenda { get; set; }

    public decimal QtdeItemVendaMenosDevolucao { get; set; }

    public int QtdeItensTotal { get; set; }

    public decimal QtdeMercadoriaServico { get; set; }

    public decimal QtdeMercadoriaServicoDevolucao { get; set; }

    public decimal QtdeMercadoriaServicoSemDevolucao { get; set; }

    public int QtdeTickets { get; set; }

    public decimal? ValoRdescontoItens { get; set; }

    public decimal? ValorAcrescimoItens { get; set; }

    public decimal? ValorAcrescimoSubtotal { get; set; }

    public decimal? ValorAcrescimoSubtotalRateio { get; set; }

    public decimal? ValorBruto { get; set; }

    public decimal? ValorBrutoTotal { get; set; }

    public decimal? ValorDescontoSubtotal { get; set; }

    public decimal? ValorDescontoSubtotalRateio { get; set; }

    public decimal? ValorItem { get; set; }

    public decimal? ValorItensValePresente { get; set; }

    public decimal? ValorLiquidoPago { get; set; }

    public decimal? ValorLiquidoTotal { get; set; }

    public decimal? ValorMercadoriaServico { get; set; }

    public decimal? ValorPago { get; set; }

    public decimal? ValorTotal { get; set; }

    public decimal? ValorTotalDevolucao { get; set; }

    public decimal? ValorTotalSemDevolucao { get; set; }
}
