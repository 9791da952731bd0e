/*
 * Maps one FinCcTipoCaptura lookup row with a required code and description. FinCcVendum refers to
 * it through both IdCcTipoCapturaRede and IdCcTipoCapturaTef, so two inverse collections keep the
 * sales reached by each key apart.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_TIPO_CAPTURA.
/// </summary>
public partial class FinCcTipoCaptura
{
    public FinCcTipoCaptura()
    {
        FinCcVendumIdCcTipoCapturaRedeNavigations = new HashSet<FinCcVendum>();
        FinCcVendumIdCcTipoCapturaTefNavigations = new HashSet<FinCcVendum>();
    }

    public int IdCcTipoCaptura { get; set; }

    public string CodCcTipoCaptura { get; set; } = null!;

    public string DescCcTipoCaptura { get; set; } = null!;

    public virtual ICollection<FinCcVendum> FinCcVendumIdCcTipoCapturaRedeNavigations { get; set; }

    public virtual ICollection<FinCcVendum> FinCcVendumIdCcTipoCapturaTefNavigations { get; set; }
}
