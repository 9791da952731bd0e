/*
 * Maps one FinCcStatusParcela lookup row with a required code and DescCcStatusPercela.
 * FinCcFinanceiro points at this type twice, through IdCcStatusParcelaRede and through
 * IdCcStatusParcelaTef, so it keeps one inverse collection per key, and one status row can appear
 * in either or both.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_STATUS_PARCELA.
/// </summary>
public partial class FinCcStatusParcela
{
    public FinCcStatusParcela()
    {
        FinCcFinanceiroIdCcStatusParcelaRedeNavigations = new HashSet<FinCcFinanceiro>();
        FinCcFinanceiroIdCcStatusParcelaTefNavigations = new HashSet<FinCcFinanceiro>();
    }

    public int IdCcStatusParcela { get; set; }

    public string CodCcStatusParcela { get; set; } = null!;

    public string DescCcStatusPercela { get; set; } = null!;

    public virtual ICollection<FinCcFinanceiro> FinCcFinanceiroIdCcStatusParcelaRedeNavigations { get; set; }

    public virtual ICollection<FinCcFinanceiro> FinCcFinanceiroIdCcStatusParcelaTefNavigations { get; set; }
}
