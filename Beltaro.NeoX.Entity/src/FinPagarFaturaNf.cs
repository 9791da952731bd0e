/*
 * Holds one row linking a FinPagarFatura to an optional IdNotaFiscalEntrada and to a nullable
 * NfNumero and NfSerie.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_FATURA_NF.
/// </summary>
public partial class FinPagarFaturaNf
{
    public int IdPagarFaturaNf { get; set; }

    public int IdBeltaro { get; set; }

    public int? IdNotaFiscalEntrada { get; set; }

    public int IdPagarFatura { get; set; }

    public int? NfNumero { get; set; }

    public string? NfSerie { get; set; }

    public virtual FinPagarFatura IdPagarFaturaNavigation { get; set; } = null!;
}
