/*
 * Names a kind of financial account and collects the FinContum rows that use it through
 * FinContum.IdContaTipoFinanceira.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_TIPO.
/// </summary>
public partial class FinContaTipo
{
    /// <summary>
    /// The FinConta set starts empty so it can be added to without a null check.
    /// </summary>
    public FinContaTipo()
    {
        FinConta = new HashSet<FinContum>();
    }

    public int IdContaTipoFinanceira { get; set; }

    public string ContaTipoFinanceira { get; set; } = null!;

    public string DescContaTipoFinanceira { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public byte? LxContaTipo { get; set; }

    public virtual ICollection<FinContum> FinConta { get; set; }
}
