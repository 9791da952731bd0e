/*
 * Maps LX_FIN.FIN_ADM_CARTAO_ZALVIREL, a child of FinAdmCartao through the required IdAdmCartao
 * that carries only an optional description.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_ADM_CARTAO_ZALVIREL.
/// </summary>
public partial class FinAdmCartaoZalvirel
{
    public int IdAdmCartaoZalvirel { get; set; }

    public string? DescAdmCartaoZalvirel { get; set; }

    public int IdAdmCartao { get; set; }

    public int IdBeltaro { get; set; }

    public virtual FinAdmCartao IdAdmCartaoNavigation { get; set; } = null!;
}
