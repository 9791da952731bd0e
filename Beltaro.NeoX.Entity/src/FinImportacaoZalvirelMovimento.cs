/*
 * Holds one row tying an optional IdDocMov to its parent FinImportacaoZalvirel, which the
 * navigation at the end exposes once loaded.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_IMPORTACAO_ZALVIREL_MOVIMENTO.
/// </summary>
public partial class FinImportacaoZalvirelMovimento
{
    public int IdImportacaoZalvirelMovimento { get; set; }

    public int? IdDocMov { get; set; }

    public int IdImportacaoZalvirel { get; set; }

    public int IdBeltaro { get; set; }

    public virtual FinImportacaoZalvirel IdImportacaoZalvirelNavigation { get; set; } = null!;
}
