/*
 * Ties an LcfOperacao row to an optional TcsPerfil and an optional TbcGrupoEconomico; the two
 * optional links have nullable key columns and nullable navigations, and only the LcfOperacao link
 * is required.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_OPERACAO_PERFIL.
/// </summary>
public partial class LcfOperacaoPerfil
{
    public int IdOperacaoPerfil { get; set; }

    public int? IdMelraviaFiltro { get; set; }

    public int IdBeltaro { get; set; }

    public short IdOperacao { get; set; }

    public long? IdPerfil { get; set; }

    public virtual TbcGrupoEconomico? IdMelraviaFiltroNavigation { get; set; }

    /// <summary>
    /// Unlike the two optional navigations, this one has a non-nullable type, but the
    /// null-forgiving initializer only quiets the compiler: it is still null on a new instance
    /// until it is loaded or assigned.
    /// </summary>
    public virtual LcfOperacao IdOperacaoNavigation { get; set; } = null!;

    public virtual TcsPerfil? IdPerfilNavigation { get; set; }
}
