/*
 * Maps one FinCarteiraCobranca row with a required description and a required string
 * LxTipoCarteiraCobranca. It links optionally to a FinContum through the nullable
 * IdContaFinanceira.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CARTEIRA_COBRANCA.
/// </summary>
public partial class FinCarteiraCobranca
{
    public int IdCarteiraCobranca { get; set; }

    public string DescCarteiraCobranca { get; set; } = null!;

    public int? IdContaFinanceira { get; set; }

    public int IdBeltaro { get; set; }

    public string LxTipoCarteiraCobranca { get; set; } = null!;

    public virtual FinContum? IdContaFinanceiraNavigation { get; set; }
}
