/*
 * Describes one tag of a file layout, with its order, required flag and namespace. Items nest
 * through IdArquivoItemPai, and each item holds its own fields.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TCS.TCS_ARQUIVO_ITEM.
/// </summary>
public partial class TcsArquivoItem
{
    public TcsArquivoItem()
    {
        TcsArquivoItemCampos = new HashSet<TcsArquivoItemCampo>();
        InverseIdArquivoItemPaiNavigation = new HashSet<TcsArquivoItem>();
    }

    public int IdArquivoItem { get; set; }

    public int IdArquivo { get; set; }

    /// <summary>
    /// This is nullable, so an item may have no parent. The parent is in IdArquivoItemPaiNavigation
    /// and the children are in InverseIdArquivoItemPaiNavigation.
    /// </summary>
    public int? IdArquivoItemPai { get; set; }

    public bool IndicaNotnull { get; set; }

    public int Ordem { get; set; }

    public string TagItem { get; set; } = null!;

    public string? Xmlns { get; set; }

    public virtual TcsArquivo IdArquivoNavigation { get; set; } = null!;

    public virtual TcsArquivoItem? IdArquivoItemPaiNavigation { get; set; }

    public virtual ICollection<TcsArquivoItemCampo> TcsArquivoItemCampos { get; set; }

    public virtual ICollection<TcsArquivoItem> InverseIdArquivoItemPaiNavigation { get; set; }
}
