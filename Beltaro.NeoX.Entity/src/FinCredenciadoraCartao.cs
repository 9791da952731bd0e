/*
 * Holds a Cnpj, a code and a RazaoSocialCredenciadoraCartao, all required strings, and collects
 * the FinAdmCartao and LjvAdmCartao rows that refer to it; it declares no IdBeltaro.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CREDENCIADORA_CARTAO.
/// </summary>
public partial class FinCredenciadoraCartao
{
    public FinCredenciadoraCartao()
    {
        // Both sets start empty, so callers can add to them without a null check.
        FinAdmCartoes = new HashSet<FinAdmCartao>();
        LjvAdmCartoes = new HashSet<LjvAdmCartao>();
    }

    public int IdCredenciadoraCartao { get; set; }

    public string Cnpj { get; set; } = null!;

    public string CodCredenciadoraCartao { get; set; } = null!;

    public string RazaoSocialCredenciadoraCartao { get; set; } = null!;

    public virtual ICollection<FinAdmCartao> FinAdmCartoes { get; set; }

    public virtual ICollection<LjvAdmCartao> LjvAdmCartoes { get; set; }
}
