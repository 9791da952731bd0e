/*
 * Names a unit by NomeUnidade and SimboloUnidade and exposes two collections of related rows. The
 * constructor creates both collections empty, so callers can add to them at once.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_UNIDADE_MEDIDA_EX.
/// </summary>
public partial class LcfUnidadeMedidaEx
{
    public LcfUnidadeMedidaEx()
    {
        LcfClassificacaoUnidadeices = new HashSet<LcfClassificacaoUnidadeEx>();
        TbcUnidadeExConversaos = new HashSet<TbcUnidadeExConversao>();
    }

    public int IdUnidadeMedidaEx { get; set; }

    /// <summary>
    /// The null-forgiving initializers leave both strings null on a new instance until they are
    /// set.
    /// </summary>
    public string NomeUnidade { get; set; } = null!;

    public string SimboloUnidade { get; set; } = null!;

    public virtual ICollection<LcfClassificacaoUnidadeEx> LcfClassificacaoUnidadeices { get; set; }

    public virtual ICollection<TbcUnidadeExConversao> TbcUnidadeExConversaos { get; set; }
}
