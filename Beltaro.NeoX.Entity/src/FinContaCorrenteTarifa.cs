/*
 * Holds a tarifa setup: ValorTarifa, DiaVencimento, the time of UltimaGeracao, and two account
 * links, IdContaFinanceira to a FinContaCorrente and IdContaFinanceiraTarifa to a FinContum.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_CORRENTE_TARIFA.
/// </summary>
public partial class FinContaCorrenteTarifa
{
    public int IdContaCorrenteTarifa { get; set; }

    public string? DescContaCorrenteTarifa { get; set; }

    /// <summary>
    /// Plain int with no range check here; an unset value is 0.
    /// </summary>
    public int DiaVencimento { get; set; }

    public int IdContaFinanceira { get; set; }

    public int IdContaFinanceiraTarifa { get; set; }

    public int? IdOperacaoFinalidadeDocumento { get; set; }

    public int? IdOperacaoFinalidadeTarifa { get; set; }

    public DateTime? UltimaGeracao { get; set; }

    public decimal? ValorTarifa { get; set; }

    public virtual FinContaCorrente IdContaFinanceiraNavigation { get; set; } = null!;

    public virtual FinContum IdContaFinanceiraTarifaNavigation { get; set; } = null!;
}
