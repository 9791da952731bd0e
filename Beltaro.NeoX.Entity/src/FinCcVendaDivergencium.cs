/*
 * Maps one FinCcVendaDivergencium row. Unlike the FinCcAjuste and FinCcFinanceiro divergence rows,
 * its parent key IdCcVenda and navigation are nullable, so a row can exist with no FinCcVendum.
 * Original and altered values are kept as strings.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_CC_VENDA_DIVERGENCIA.
/// </summary>
public partial class FinCcVendaDivergencium
{
    public int IdCcVendaDivergencia { get; set; }

    public DateTime? DataCcMov { get; set; }

    public int? IdCcUsuarioMov { get; set; }

    public int? IdCcVenda { get; set; }

    public int IdBeltaro { get; set; }

    public bool IndicaCorrigido { get; set; }

    public byte LxCcVendaDivergencia { get; set; }

    public string? ValorAlterado { get; set; }

    public string? ValorOriginal { get; set; }

    public virtual FinCcVendum? IdCcVendaNavigation { get; set; }
}
