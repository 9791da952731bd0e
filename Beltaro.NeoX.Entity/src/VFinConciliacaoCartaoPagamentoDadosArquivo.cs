/*
 * Reads one card payment line per row, with reconciliation status, branch, card brand and network,
 * authorization, NSU, installment, amounts and dates. Only IdBeltaro is non-nullable, so code must
 * handle null in every other column.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class VFinConciliacaoCartaoPagamentoDadosArquivo
{
    public long? Id { get; set; }

    public string? SituacaoConciliacao { get; set; }

    public string? SituacaoConciliacaoVenda { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdFilialPfj { get; set; }

    public string? CodigoFilial { get; set; }

    public string? NomeFilial { get; set; }

    public string? IdCodTefBandeira { get; set; }

    public string? DescTefBandeira { get; set; }

    public string? LxCodTefRede { get; set; }

    public string? DescTefRede { get; set; }

    public string? CodigoAutorizacao { get; set; }

    public string? NsuRede { get; set; }

    /// <summary>
    /// An int here, while Parcela in the system-side row is a string, so matching the two needs a
    /// conversion.
    /// </summary>
    public int? Parcela { get; set; }

    public decimal? ValorBruto { get; set; }

    public decimal? ValorLiquido { get; set; }

    public DateTime? DataVenda { get; set; }

    public DateTime? DataVencimentoSistema { get; set; }

    public DateTime? DataPagamentoSistema { get; set; }

    public int? ChaveLotePagamento { get; set; }

    public DateTime? DataVencimentoPagamento { get; set; }
}
