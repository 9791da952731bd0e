/*
 * Holds one summary row of card payment reconciliation. It has branch, network, brand, payment
 * batch and due date columns, set beside system and file totals, pending, settled and adjustment
 * amounts, and a bank account.
 */
using System;

namespace Beltaro.NeoX.Entity;

public partial class VFinResumoConciliacaoCartaoPagamento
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

    public int? ChaveLotePagamento { get; set; }

    public DateTime? DataVencimentoPagamento { get; set; }

    /// <summary>
    /// Every amount is a nullable decimal, and C# lifted arithmetic turns any null operand into
    /// null. With ValorBrutoSistema 100 and ValorBrutoArquivo null, ValorBrutoSistema -
    /// ValorBrutoArquivo gives null, not 100, so apply ?? 0 first when a number is wanted.
    /// </summary>
    public decimal? ValorBrutoSistema { get; set; }

    public decimal? ValorLiquidoSistema { get; set; }

    public decimal? ValorBrutoArquivo { get; set; }

    public decimal? ValorLiquidoArquivo { get; set; }

    public decimal? ValorBrutoPendenteBaixaArquivo { get; set; }

    public decimal? ValorLiquidoPendenteBaixaArquivo { get; set; }

    public decimal? DiferencaSistemaArquivo { get; set; }

    public decimal? ValorConciliadoSistema { get; set; }

    public decimal? ValorPendenteConciliacao { get; set; }

    public decimal? ValorLiquidoBaixadoArquivo { get; set; }

    public decimal? ValorLiquidoBaixadoSistema { get; set; }

    public decimal? ValorAjusteArquivo { get; set; }

    public decimal? ValorAjustePendente { get; set; }

    public decimal? ValorAjusteGerado { get; set; }

    public string? ContaCorrente { get; set; }
}
