/*
 * Names a group of file layouts; its members are reached through TcsArquivoGrupoVinculo rows,
 * which start as an empty set.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TCS.TCS_ARQUIVO_GRUPO.
/// </summary>
public partial class TcsArquivoGrupo
{
    public TcsArquivoGrupo()
    {
        TcsArquivoGrupoVinculos = new HashSet<TcsArquivoGrupoVinculo>();
    }

    public int IdArquivoGrupo { get; set; }

    /// <summary>
    /// Despite its non-nullable type, this holds null until set, as does the description.
    /// </summary>
    public string CodArquivoGrupo { get; set; } = null!;

    public string DescArquivoGrupo { get; set; } = null!;

    public virtual ICollection<TcsArquivoGrupoVinculo> TcsArquivoGrupoVinculos { get; set; }
}
