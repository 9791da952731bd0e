/*
 * Holds one typed value of an installment movement, with a non-nullable CambioMov that defaults to
 * 0. It links to both the installment and the movement through separate keys that are set
 * independently.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_RECEBER_PARCELA_VALOR.
/// </summary>
public partial class FinReceberParcelaValor
{
    public int IdReceberParcelaValor { get; set; }

    public decimal CambioMov { get; set; }

    public int IdBeltaro { get; set; }

    public int IdReceberParcela { get; set; }

    public int IdReceberParcelaMov { get; set; }

    public int? IdTipoValor { get; set; }

    public decimal? ValorMov { get; set; }

    public decimal? ValorMovPadrao { get; set; }

    public virtual FinReceberParcela IdReceberParcelaNavigation { get; set; } = null!;

    public virtual FinReceberParcelaMov IdReceberParcelaMovNavigation { get; set; } = null!;
}
