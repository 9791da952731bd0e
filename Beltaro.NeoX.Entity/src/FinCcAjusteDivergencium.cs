/*
 * Maps one FinCcAjusteDivergencium row, owned through the required IdCcAjuste by one FinCcAjuste
 * and listed in its FinCcAjusteDivergencia. IndicaCorrigido starts false and LxCcAjusteDivergencia
 * starts 0.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_AJUSTE_DIVERGENCIA.
/// </summary>
public partial class FinCcAjusteDivergencium
{
    public int IdCcAjusteDivergencia { get; set; }

    public DateTime? DataCcMov { get; set; }

    public int IdCcAjuste { get; set; }

    public int? IdCcUsuarioMov { get; set; }

    public int IdBeltaro { get; set; }

    public bool IndicaCorrigido { get; set; }

    public byte LxCcAjusteDivergencia { get; set; }

    public virtual FinCcAjuste IdCcAjusteNavigation { get; set; } = null!;
}
