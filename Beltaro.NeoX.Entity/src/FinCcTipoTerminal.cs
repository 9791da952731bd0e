/*
 * Maps one FinCcTipoTerminal lookup row with a required code and description. FinCcVendum refers
 * to it through the single key IdCcTipoTerminal, so there is only one inverse collection.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_TIPO_TERMINAL.
/// </summary>
public partial class FinCcTipoTerminal
{
    public FinCcTipoTerminal()
    {
        FinCcVenda = new HashSet<FinCcVendum>();
    }

    public int IdCcTipoTerminal { get; set; }

    public string CodCcTipoTerminal { get; set; } = null!;

    public string DescCcTipoTerminal { get; set; } = null!;

    public virtual ICollection<FinCcVendum> FinCcVenda { get; set; }
}
