/*
 * Defines one file layout: its path, name, type, delimiter, date format, master tag, XML namespace
 * and schema, and an optional assembly, class and method. It also holds the groups, items and log
 * entries attached to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TCS.TCS_ARQUIVO.
/// </summary>
public partial class TcsArquivo
{
    /// <summary>
    /// The collections are set here because their declarations carry no initializer.
    /// </summary>
    public TcsArquivo()
    {
        TcsArquivoGrupoVinculos = new HashSet<TcsArquivoGrupoVinculo>();
        TcsArquivoItems = new HashSet<TcsArquivoItem>();
        TcsArquivoLogs = new HashSet<TcsArquivoLog>();
    }

    public int IdArquivo { get; set; }

    public string? ArquivoDll { get; set; }

    /// <summary>
    /// null! suppresses nullable warnings without assigning a real value, so this string and the
    /// other non-nullable strings hold null until set.
    /// </summary>
    public string CaminhoArquivo { get; set; } = null!;

    public string? Classe { get; set; }

    public string CodArquivo { get; set; } = null!;

    public string? Delimitador { get; set; }

    public string DescArquivo { get; set; } = null!;

    public string? DetalheArquivo { get; set; }

    public bool Inativo { get; set; }

    public string? LxFormatoData { get; set; }

    public string LxTipoArquivo { get; set; } = null!;

    public string? Metodo { get; set; }

    public string NomeArquivo { get; set; } = null!;

    public string TagMestre { get; set; } = null!;

    public string? Xmlns { get; set; }

    public string? Xsd { get; set; }

    public virtual ICollection<TcsArquivoGrupoVinculo> TcsArquivoGrupoVinculos { get; set; }

    public virtual ICollection<TcsArquivoItem> TcsArquivoItems { get; set; }

    public virtual ICollection<TcsArquivoLog> TcsArquivoLogs { get; set; }
}
