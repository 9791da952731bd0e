/*
 * Links an optional FinContum, by nullable IdContaFinanceira, to an optional IdFilialPfj, with an
 * IndicaIntegracaoLoja flag that defaults to false.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_FILIAL.
/// </summary>
public partial class FinContaFilial
{
    public int IdContaFilial { get; set; }

    public int? IdContaFinanceira { get; set; }

    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public bool IndicaIntegracaoLoja { get; set; }

    public virtual FinContum? IdContaFinanceiraNavigation { get; set; }
}
