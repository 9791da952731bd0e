/*
 * Maps LX_CRM.CRM_QUADRANTE_FV, a lookup with a required description and two independent bool
 * flags. It has no navigations.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_QUADRANTE_FV.
/// </summary>
public partial class CrmQuadranteFv
{
    public int IdQuadranteFv { get; set; }

    public string DescQuadranteFv { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public bool IndicaFrequenciaMediaAcimaMediaDaRede { get; set; }

    public bool IndicaValorAcumuladoAcimaMediaDaRede { get; set; }
}
