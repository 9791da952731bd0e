/*
 * Holds a barcode sequence type with optional fixed and total lengths. Its description is marked
 * non-nullable, yet holds null until set.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TBC.LX_TBC_TIPO_SEQUENCIAL_CODIGO_BARRA.
/// </summary>
public partial class LxTbcTipoSequencialCodigoBarra
{
    public int IdTipoSequencialCodigoBarra { get; set; }

    public string DescTipoSequencialCodigoBarra { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public int? TamanhoFixo { get; set; }

    public int? TamanhoTotal { get; set; }
}
