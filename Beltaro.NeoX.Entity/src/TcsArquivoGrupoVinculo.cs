/*
 * Joins one TcsArquivo to one TcsArquivoGrupo with an order position and an inactive flag, so a
 * layout can belong to several groups.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_TCS.TCS_ARQUIVO_GRUPO_VINCULO.
/// </summary>
public partial class TcsArquivoGrupoVinculo
{
    public int IdTcsArquivoGrupoVinculo { get; set; }

    public int IdArquivo { get; set; }

    public int IdArquivoGrupo { get; set; }

    public bool Inativo { get; set; }

    public int Ordem { get; set; }

    public virtual TcsArquivo IdArquivoNavigation { get; set; } = null!;

    public virtual TcsArquivoGrupo IdArquivoGrupoNavigation { get; set; } = null!;
}
