/*
 * Holds a barcode sequence with fixed text, start and end values, the current number and an
 * optional type id.
 */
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

    /// <summary>
    /// The null! initializer only silences nullable warnings, so the property is still null until
    /// assigned.
    /// </summary>
    public string DescSequencialCodigoBarra { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public int? IdTipoSequencialCodigoBarra { get; set; }

    public long? NumeroAtual { get; set; }

    public long? ValorFim { get; set; }

    public long? ValorInicio { get; set; }
}
