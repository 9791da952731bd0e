/*
 * Join row linking one required LcfCodEspecificadorSt to an optional LcfClassificacaoFiscal, with
 * LcfCodEspecificadorStClassifLocal rows attached to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_COD_ESPECIFICADOR_ST_CLASSIF.
/// </summary>
public partial class LcfCodEspecificadorStClassif
{
    public LcfCodEspecificadorStClassif()
    {
        LcfCodEspecificadorStClassifLocals = new HashSet<LcfCodEspecificadorStClassifLocal>();
    }

    public int IdCodEspecificadorStClassif { get; set; }

    public int IdCest { get; set; }

    /// <summary>
    /// Nullable, so a link can exist with only the IdCest side set; IdClassifFiscalNavigation is
    /// then null.
    /// </summary>
    public short? IdClassifFiscal { get; set; }

    public bool Inativo { get; set; }

    public virtual LcfCodEspecificadorSt IdCestNavigation { get; set; } = null!;

    public virtual LcfClassificacaoFiscal? IdClassifFiscalNavigation { get; set; }

    public virtual ICollection<LcfCodEspecificadorStClassifLocal> LcfCodEspecificadorStClassifLocals { get; set; }
}
