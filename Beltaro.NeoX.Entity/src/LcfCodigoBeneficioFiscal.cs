/*
 * Holds one LCF_CODIGO_BENEFICIO_FISCAL row with optional start and end dates and an optional
 * IdUf, plus the LcfImpostoRegra rows that refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_LCF.LCF_CODIGO_BENEFICIO_FISCAL.
/// </summary>
public partial class LcfCodigoBeneficioFiscal
{
    public LcfCodigoBeneficioFiscal()
    {
        LcfImpostoRegras = new HashSet<LcfImpostoRegra>();
    }

    public int IdCodigoBeneficioFiscal { get; set; }

    public string CodBeneficioFiscal { get; set; } = null!;

    /// <summary>
    /// Both dates are nullable and are not checked against each other here, so either end can be
    /// left open.
    /// </summary>
    public DateTime? DataFinal { get; set; }

    public DateTime? DataInicio { get; set; }

    public string DescBeneficioFiscal { get; set; } = null!;

    public int? IdUf { get; set; }

    public virtual ICollection<LcfImpostoRegra> LcfImpostoRegras { get; set; }
}
