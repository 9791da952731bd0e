/*
 * Holds one processing run over the file named by NomeArquivo, with start and end times, a status
 * byte and an optional type byte. Its line entries collect in FinTituloProcessoLinhaLogs, which
 * starts empty for a new run.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_TITULO_PROCESSO_LOG.
/// </summary>
public partial class FinTituloProcessoLog
{
    public FinTituloProcessoLog()
    {
        FinTituloProcessoLinhaLogs = new HashSet<FinTituloProcessoLinhaLog>();
    }

    public int IdTituloProcessoLog { get; set; }

    public DateTime? DataFimProcessamento { get; set; }

    public DateTime? DataInicioProcessamento { get; set; }

    public int IdBeltaro { get; set; }

    public byte LxStatus { get; set; }

    public byte? LxTipo { get; set; }

    public string NomeArquivo { get; set; } = null!;

    public virtual ICollection<FinTituloProcessoLinhaLog> FinTituloProcessoLinhaLogs { get; set; }
}
