/*
 * Describes one field inside a layout item: its tag, data type and order, an optional size,
 * decimals and date format, and flags for required and key fields.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TCS.TCS_ARQUIVO_ITEM_CAMPO.
/// </summary>
public partial class TcsArquivoItemCampo
{
    public int IdArquivoItemCampo { get; set; }

    public string? ChaveIdentificacao { get; set; }

    public int? Decimais { get; set; }

    public int IdArquivoItem { get; set; }

    public bool IndicaNotnull { get; set; }

    public bool IndicaPk { get; set; }

    public string? LxFormatoData { get; set; }

    public string LxTipoDado { get; set; } = null!;

    public int Ordem { get; set; }

    public string TagCampo { get; set; } = null!;

    /// <summary>
    /// Tamanho and Decimais are both nullable, so a field may carry neither.
    /// </summary>
    public int? Tamanho { get; set; }

    public virtual TcsArquivoItem IdArquivoItemNavigation { get; set; } = null!;
}
