/*
 * Stores a nullable DescontoFaixa and JurosFaixa for a FaixaParcelas count, with IdContratoCredito
 * as a plain nullable int and no navigation to FinContratoCredito.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_FIN.FIN_FAIXA_PARCELA_JUROS.
/// </summary>
public partial class FinFaixaParcelaJuro
{
    public int IdFaixaParcelaJuros { get; set; }

    public decimal? DescontoFaixa { get; set; }

    public int? FaixaParcelas { get; set; }

    public int? IdContratoCredito { get; set; }

    public int IdBeltaro { get; set; }

    public decimal? JurosFaixa { get; set; }
}
