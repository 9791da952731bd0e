/*
 * Maps LX_FIN.FIN_ARREDONDAR_CHAVE_FILIAL, which attaches a FinArredondarChave to an optional
 * IdFilialPfj with three bool flags. It collects the FinArredondarTransacao rows that point at it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_ARREDONDAR_CHAVE_FILIAL.
/// </summary>
public partial class FinArredondarChaveFilial
{
    public FinArredondarChaveFilial()
    {
        FinArredondarTransacaos = new HashSet<FinArredondarTransacao>();
    }

    public int IdArredondarChaveFilial { get; set; }

    public bool CadastradoArredondar { get; set; }

    public bool EnvioAutomatico { get; set; }

    public int IdArredondarChave { get; set; }

    /// <summary>
    /// Nullable, so a row can exist without an IdFilialPfj, and code matching on this id must allow
    /// for null.
    /// </summary>
    public int? IdFilialPfj { get; set; }

    public int IdBeltaro { get; set; }

    public bool Inativo { get; set; }

    public virtual FinArredondarChave IdArredondarChaveNavigation { get; set; } = null!;

    public virtual ICollection<FinArredondarTransacao> FinArredondarTransacaos { get; set; }
}
