/*
 * Holds one layout definition with a required description, an optional mask file, an optional
 * IdOperacao and an Inativo flag that defaults to false.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_LAYOUT.
/// </summary>
public partial class FinLayout
{
    public int IdFinLayout { get; set; }

    public string? ArquivoMascara { get; set; }

    public string DescLayout { get; set; } = null!;

    public int? IdOperacao { get; set; }

    public bool Inativo { get; set; }
}
