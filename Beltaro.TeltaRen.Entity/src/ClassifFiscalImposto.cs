/*
 * A flat, mutable data record. It pairs two range strings with a Uf string, a byte IdImposto and a
 * non-nullable decimal Aliquota.
 */
using System;

namespace Beltaro.TeltaRen.Entity;

public class ClassifFiscalImposto
{
    public string ClassifFiscalInicial { get; set; } = null!;

    public string ClassifFiscalFinal { get; set; } = null!;

    public string Uf { get; set; } = null!;

    /// <summary>
    /// A non-nullable byte: only 0 through 255, and it reads 0 when unset.
    /// </summary>
    public byte IdImposto { get; set; }

    public decimal Aliquota { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? CodigoFilial { get; set; }

    public int LxStatusRegistro { get; set; }

    /// <summary>
    /// Initialised with null!, so it is null on a new instance despite its non-nullable type.
    /// </summary>
    public byte[] LxHash { get; set; } = null!;
}
