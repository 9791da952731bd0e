/*
 * Maps one FinBancoCep row under a required FinBanco. CepInicial and CepFinal are both required
 * strings, and Agencia is optional.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_BANCO_CEP.
/// </summary>
public partial class FinBancoCep
{
    public int IdBancoCep { get; set; }

    public string? Agencia { get; set; }

    public string CepFinal { get; set; } = null!;

    public string CepInicial { get; set; } = null!;

    public int IdBanco { get; set; }

    public int IdBeltaro { get; set; }

    public virtual FinBanco IdBancoNavigation { get; set; } = null!;
}
