/*
 * Holds one LCF_AGRUPADOR_REGRA row that TbcFilial, TbcPfj, PrdSkuProduto and TbcClienteAtacado
 * rows point to, and that LcfImpostoRegra refers to through three separate keys.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_AGRUPADOR_REGRA.
/// </summary>
public partial class LcfAgrupadorRegra
{
    public LcfAgrupadorRegra()
    {
        // LcfImpostoRegra has three keys to this table (the Filial, Pfj and Prd ones), so each key
        // gets its own collection; a rule that uses the same grouper in two of those keys appears
        // in both sets.
        LcfImpostoRegraIdAgrupadorRegraFilialNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdAgrupadorRegraPfjNavigations = new HashSet<LcfImpostoRegra>();
        LcfImpostoRegraIdAgrupadorRegraPrdNavigations = new HashSet<LcfImpostoRegra>();
        TbcClienteAtacados = new HashSet<TbcClienteAtacado>();
        TbcFilials = new HashSet<TbcFilial>();
        TbcPfjs = new HashSet<TbcPfj>();
        PrdSkuProdutos = new HashSet<PrdSkuProduto>();
    }

    public int IdAgrupadorRegra { get; set; }

    public string CodAgrupadorRegra { get; set; } = null!;

    public string DescAgrupadorRegra { get; set; } = null!;

    /// <summary>
    /// No GeoPais navigation is declared for this key, so the country has to be looked up
    /// separately.
    /// </summary>
    public int? IdPais { get; set; }

    public bool Inativo { get; set; }

    public bool IndicaPadraoBeltaro { get; set; }

    public byte? LxTipoAgrupadorRegra { get; set; }

    public string? ObsAgrupadorRegra { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdAgrupadorRegraFilialNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdAgrupadorRegraPfjNavigations { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegraIdAgrupadorRegraPrdNavigations { get; set; }

    public virtual ICollection<TbcClienteAtacado> TbcClienteAtacados { get; set; }

    public virtual ICollection<TbcFilial> TbcFilials { get; set; }

    public virtual ICollection<TbcPfj> TbcPfjs { get; set; }

    public virtual ICollection<PrdSkuProduto> PrdSkuProdutos { get; set; }
}
