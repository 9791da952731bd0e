/*
 * Attaches one LcfCodEspecificadorStClassif to an IdBeltaro value and carries an IndicaPrincipal
 * flag; nothing here limits how many rows per link set that flag.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_COD_ESPECIFICADOR_ST_CLASSIF_LOCAL.
/// </summary>
public partial class LcfCodEspecificadorStClassifLocal
{
    public int IdLcfCodEspecificadorStClassifLocal { get; set; }

    public int IdCodEspecificadorStClassif { get; set; }

    public int IdBeltaro { get; set; }

    public bool IndicaPrincipal { get; set; }

    public virtual LcfCodEspecificadorStClassif IdCodEspecificadorStClassifNavigation { get; set; } = null!;
}
