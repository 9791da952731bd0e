/*
 * Holds one dependent under a FinContratoCredito, with its own individual limit, saldo,
 * installment cap and status, plus collections of limit logs and FinContratoCreditoMov rows that
 * start empty.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTRATO_CREDITO_DEPENDENTE.
/// </summary>
public partial class FinContratoCreditoDependente
{
    public FinContratoCreditoDependente()
    {
        FinContratoCreditoLimiteLogs = new HashSet<FinContratoCreditoLimiteLog>();
        FinContratoCreditoMovs = new HashSet<FinContratoCreditoMov>();
    }

    public int IdContratoCreditoDependente { get; set; }

    public int IdContratoCredito { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdPfj { get; set; }

    public bool IndicaClienteLoja { get; set; }

    /// <summary>
    /// These values are separate from the parent contract's LimiteCreditoTotal and
    /// LimiteCreditoSaldo; this class neither compares nor sums them.
    /// </summary>
    public decimal? LimiteCreditoIndividual { get; set; }

    public decimal? LimiteCreditoSaldo { get; set; }

    public byte? LxStatusContratoCreditoDependente { get; set; }

    public string? ObsEndereco { get; set; }

    public int QtdeMaxParcelas { get; set; }

    public virtual FinContratoCredito IdContratoCreditoNavigation { get; set; } = null!;

    public virtual ICollection<FinContratoCreditoLimiteLog> FinContratoCreditoLimiteLogs { get; set; }

    public virtual ICollection<FinContratoCreditoMov> FinContratoCreditoMovs { get; set; }
}
