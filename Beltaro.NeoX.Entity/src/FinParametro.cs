using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PARAMETRO. It has no key, so EF Core reads it without tracking.
/// </summary>
public partial class FinParametro
{
    public string Chave { get; set; } = null!;

    public int? IdMelravia { get; set; }

    public int IdBeltaro { get; set; }

    public string Valor { get; set; } = null!;
}
