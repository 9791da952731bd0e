/*
 * Holds one named view with an Inativo flag. Its account lines are FinVisaoContum rows, collected
 * in FinVisaoConta, which starts as an empty set.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_VISAO.
/// </summary>
public partial class FinVisao
{
    public FinVisao()
    {
        FinVisaoConta = new HashSet<FinVisaoContum>();
    }

    public int IdFinVisao { get; set; }

    public string? DescVisao { get; set; }

    public int IdBeltaro { get; set; }

    public bool Inativo { get; set; }

    public virtual ICollection<FinVisaoContum> FinVisaoConta { get; set; }
}
