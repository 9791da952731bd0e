/*
 * Shapes the system-side counterpart of the card payment file rows, with the same branch, brand,
 * network, authorization and NSU columns to match them on.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class VFinConciliacaoCartaoPagamentoDadosSistema
{
    public long? Id { get; set; }

    public string? SituacaoConciliacao { get; set; }

    public int IdBeltaro { get; set; }

    public int IdFilialPfj { get; set; }

    public string? CodigoFilial { get; set; }

    public string? NomeFilial { get; set; }

    public string? IdCodTefBandeira { get; set; }

    public string? DescTefBandeira { get; set; }

    public string? LxCodTefRede { get; set; }

    public string? DescTefRede { get; set; }

    public string? CodigoAutorizacao { get; set; }

    public string? NsuRede { get; set; }

    public string? Parcela { get; set; }

    /// <summary>
    /// ValorBruto, Emissao and DataVencimentoPagamento are non-nullable here, unlike the file-side
    /// row, so they can never hold null.
    /// </summary>
    public decimal ValorBruto { get; set; }

    public decimal? ValorLiquido { get; set; }

    public string? Situacao { get; set; }

    public DateTime Emissao { get; set; }

    public DateTime DataVencimentoPagamento { get; set; }

    public DateTime? DataPrevisaoPagamentoRede { get; set; }

    public DateTime? DataPagamentoRede { get; set; }
}
