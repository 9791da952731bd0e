/*
 * Keeps one incoming payment condition as a flat row: code, type, description, instalment count,
 * two flags, and twelve numbered pairs of Parcela and Porcentagem columns.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

/// <summary>
/// Payment condition for incoming documents; CondicaoPgto is the code and the first twelve instalments are on the row.
/// </summary>
public partial class CondEntPgtos
{
    public string CondicaoPgto { get; set; } = null!;

    public string? TipoCondicao { get; set; }

    public string? DescCondPgto { get; set; }

    /// <summary>
    /// NumeroParcelas is nullable and not tied to the columns below. A count above twelve has no
    /// Parcela or Porcentagem columns on this row for the remaining instalments.
    /// </summary>
    public int? NumeroParcelas { get; set; }

    public bool ExclusivoBeltaro { get; set; }

    public bool CondicaoEspecial { get; set; }

    /// <summary>
    /// Parcela n pairs with Porcentagem n by number, and a position left unset stays null.
    /// </summary>
    public int? Parcela1 { get; set; }

    public int? Parcela2 { get; set; }

    public int? Parcela3 { get; set; }

    public int? Parcela4 { get; set; }

    public int? Parcela5 { get; set; }

    public int? Parcela6 { get; set; }

    public int? Parcela7 { get; set; }

    public int? Parcela8 { get; set; }

    public int? Parcela9 { get; set; }

    public int? Parcela10 { get; set; }

    public int? Parcela11 { get; set; }

    public int? Parcela12 { get; set; }

    public decimal? Porcentagem1 { get; set; }

    public decimal? Porcentagem2 { get; set; }

    public decimal? Porcentagem3 { get; set; }

    public decimal? Porcentagem4 { get; set; }

    public decimal? Porcentagem5 { get; set; }

    public decimal? Porcentagem6 { get; set; }

    public decimal? Porcentagem7 { get; set; }

    public decimal? Porcentagem8 { get; set; }

    public decimal? Porcentagem9 { get; set; }

    public decimal? Porcentagem10 { get; set; }

    public decimal? Porcentagem11 { get; set; }

    public decimal? Porcentagem12 { get; set; }

    public DateTime? DataParaTransferencia { get; set; }
}
