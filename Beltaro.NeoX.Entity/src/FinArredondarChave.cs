/*
 * Maps LX_FIN.FIN_ARREDONDAR_CHAVE, the top of a three-level chain: a required Chave string here,
 * FinArredondarChaveFilial rows below it, and FinArredondarTransacao rows below those.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_ARREDONDAR_CHAVE.
/// </summary>
public partial class FinArredondarChave
{
    public FinArredondarChave()
    {
        FinArredondarChaveFilials = new HashSet<FinArredondarChaveFilial>();
    }

    public int IdArredondarChave { get; set; }

    public string Chave { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public string? Responsavel { get; set; }

    public string? Usuario { get; set; }

    public virtual ICollection<FinArredondarChaveFilial> FinArredondarChaveFilials { get; set; }
}
