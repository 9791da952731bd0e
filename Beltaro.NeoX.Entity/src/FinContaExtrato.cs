/*
 * Stores one statement line with separate nullable Credito and Debito amounts, a transaction code,
 * Historico text and an ObservacaoConciliacao note; it declares no navigation properties.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CONTA_EXTRATO.
/// </summary>
public partial class FinContaExtrato
{
    public int IdContaExtrato { get; set; }

    public string? CodigoTransacao { get; set; }

    public decimal? Credito { get; set; }

    public DateTime? DataMov { get; set; }

    public decimal? Debito { get; set; }

    public string? Historico { get; set; }

    /// <summary>
    /// Holds the key of a FinContaExtratoArquivo row as a plain nullable int, with no navigation to
    /// that type.
    /// </summary>
    public int? IdContaExtratoArquivo { get; set; }

    public int? IdContaFinanceira { get; set; }

    public int IdBeltaro { get; set; }

    public byte? LxStatusExtrato { get; set; }

    public string? ObservacaoConciliacao { get; set; }
}
