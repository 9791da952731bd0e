using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_LOG_ALTERACAO_VALOR_CONTRATO_CREDITO. It has no key, so EF Core reads it without tracking.
/// </summary>
public partial class FinLogAlteracaoValorContratoCredito
{
    public DateTime? DataRegistro { get; set; }

    public int? IdContratoCredito { get; set; }

    public int? IdContratoCreditoDependente { get; set; }

    public decimal? LimiteCreditoDependenteSaldoAnterior { get; set; }

    public decimal? LimiteCreditoDependenteSaldoAtual { get; set; }

    public decimal? LimiteCreditoSaldoAnterior { get; set; }

    public decimal? LimiteCreditoSaldoAtual { get; set; }

    public string? Origem { get; set; }

    public decimal? ValorMov { get; set; }
}
