/*
 * Holds an EspecieSerie code, its description and status, and the linked SerieNf rows.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class CtbEspecieSerie
{
    public string DescEspecieSerie { get; set; } = null!;

    public int EspecieSerie { get; set; }

    public string? NumeroModeloFiscal { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public int LxStatusRegistro { get; set; }

    /// <summary>
    /// Starts null on a new instance, so assign a collection before adding to it.
    /// </summary>
    public virtual ICollection<SerieNf> SerieNf { get; set; } = null!;
}
