/*
 * Describes an LcfRegimeTributario row with a short key, codes and a description, and exposes
 * seven collections of dependent rows, each created empty by the constructor. LcfImpostoRegra and
 * LcfRegraCfop each get two collections, one per Filial and Pfj side, because those types
 * reference this one through two columns.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_REGIME_TRIBUTARIO.
/// </summary>
public partial class LcfRegimeTributario
{
    public LcfRegimeTributario()
    {
        CrmPfjs = new HashSet<CrmPfj>();
        // The Filial and Pfj sets for one dependent type are kept apart, so a row linked through
        // both columns appears in both sets.
        LcfImpostoRegraIdRegimeTributarioFilialNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdRegimeTributarioPfjNavigations = new HashSet<LcfImpostoRegra>();
        // LcfRegraCfop holds IdRegimeTributarioFilial and IdRegimeTributarioPfj as short?, the
        // nullable form of this class's key type.
        LcfRegraCfopIdRegimeTributarioFilialNavigations = new HashSet<LcfRegraCfop>();
        LcfRegraCfopIdRegimeTributarioPfjNavigations = new HashSet<LcfRegraCfop>();
        PrdRemarcacaos = new HashSet<PrdRemarcacao>();
        TbcPfjs = new HashSet<TbcPfj>();
    }

    /// <summary>
    /// short key, range -32768 to 32767.
    /// </summary>
    public short IdRegimeTributario { get; set; }

    public string CodRegTribNfe { get; set; } = null!;

    public string CodRegimeTributacao { get; set; } = null!;

    public string DescRegimeTributacao { get; set; } = null!;

    public int? IdPais { get; set; }

    public bool Inativo { get; set; }

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdRegimeTributarioFilialNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdRegimeTributarioPfjNavigations { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdRegimeTributarioFilialNavigations { get; set; }

    public virtual ICollection<LcfRegraCfop> LcfRegraCfopIdRegimeTributarioPfjNavigations { get; set; }

    public virtual ICollection<PrdRemarcacao> PrdRemarcacaos { get; set; }

    public virtual ICollection<TbcPfj> TbcPfjs { get; set; }
}
