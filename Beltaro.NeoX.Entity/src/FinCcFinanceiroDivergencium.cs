/*
 * Maps one FinCcFinanceiroDivergencium row owned by a required FinCcFinanceiro. ValorOriginal and
 * ValorAlterado are strings, so the diverging value is kept as text whatever its source type.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_FINANCEIRO_DIVERGENCIA.
/// </summary>
public partial class FinCcFinanceiroDivergencium
{
    public int IdCcFinanceiroDivergencia { get; set; }

    public DateTime? DataCcMov { get; set; }

    public int IdCcFinanceiro { get; set; }

    public int? IdCcUsuarioMov { get; set; }

    public int IdBeltaro { get; set; }

    public bool IndicaCorrigido { get; set; }

    public byte LxCcFinanceiroDivergencia { get; set; }

    public string? ValorAlterado { get; set; }

    public string? ValorOriginal { get; set; }

    public virtual FinCcFinanceiro IdCcFinanceiroNavigation { get; set; } = null!;
}
