using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TBC.LX_TBC_SEQUENCIAL_CODIGO_BARRA.
/// </summary>
public partial class LxTbcSequencialCodigoBarra
{
    public int IdSequencialCodigoBarra { get; set; }

    public string? DescFixaSequencial { get; set; }

    public string DescSequencialCodigoBarra { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public int? IdTipoSequencialCodigoBarra { get; set; }

    public int? NumeroAtual { get; set; }

    public decimal? ValorFim { get; set; }

    public decimal? ValorInicio { get; set; }
}
