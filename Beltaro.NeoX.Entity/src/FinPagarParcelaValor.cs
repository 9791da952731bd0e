/*
 * Holds one amount row that belongs both to a FinPagarParcela and to one of its FinPagarParcelaMov
 * rows, with an optional IdTipoValor.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_PAGAR_PARCELA_VALOR.
/// </summary>
public partial class FinPagarParcelaValor
{
    public int IdPagarParcelaValor { get; set; }

    /// <summary>
    /// Non-nullable, so it is saved as 0 when never assigned.
    /// </summary>
    public decimal CambioMov { get; set; }

    public int IdBeltaro { get; set; }

    public int IdPagarParcela { get; set; }

    public int IdPagarParcelaMov { get; set; }

    public int? IdTipoValor { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinPagarParcela IdPagarParcelaNavigation { get; set; } = null!;

    public virtual FinPagarParcelaMov IdPagarParcelaMovNavigation { get; set; } = null!;
}
