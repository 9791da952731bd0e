/*
 * Stores one log entry for a file layout, with an optional date, text and byte-sized type code.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TCS.TCS_ARQUIVO_LOG.
/// </summary>
public partial class TcsArquivoLog
{
    public int IdArquivoLog { get; set; }

    public DateTime? DataLog { get; set; }

    public string? DescLog { get; set; }

    public int IdArquivo { get; set; }

    public byte? LxTipoLog { get; set; }

    /// <summary>
    /// This is non-nullable, but it holds null until set.
    /// </summary>
    public virtual TcsArquivo IdArquivoNavigation { get; set; } = null!;
}
