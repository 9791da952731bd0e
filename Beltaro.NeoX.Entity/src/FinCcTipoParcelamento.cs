/*
 * Maps one FinCcTipoParcelamento lookup row with a required code and description. FinCcVendum
 * refers to it twice, through IdCcTipoParcelamentoRede and IdCcTipoParcelamentoTef, so each key
 * gets its own inverse collection, and one row may appear in both.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_TIPO_PARCELAMENTO.
/// </summary>
public partial class FinCcTipoParcelamento
{
    public FinCcTipoParcelamento()
    {
        FinCcVendumIdCcTipoParcelamentoRedeNavigations = new HashSet<FinCcVendum>();
        FinCcVendumIdCcTipoParcelamentoTefNavigations = new HashSet<FinCcVendum>();
    }

    public int IdCcTipoParcelamento { get; set; }

    public string CodCcTipoParcelamento { get; set; } = null!;

    public string DescCcTipoParcelamento { get; set; } = null!;

    public virtual ICollection<FinCcVendum> FinCcVendumIdCcTipoParcelamentoRedeNavigations { get; set; }

    public virtual ICollection<FinCcVendum> FinCcVendumIdCcTipoParcelamentoTefNavigations { get; set; }
}
