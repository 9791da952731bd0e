/*
 * Stores one quote on a date between two TcsMoedaIndicador rows, which are referenced through
 * nullable short keys.
 */
using System;

namespace Beltaro.NeoX.Entity;

public class TcsMoedaIndicadorCotacao
{
    public int IdBeltaro { get; set; }

    public long IdMoedaIndicadorCotacao { get; set; }

    /// <summary>
    /// Both ends are nullable, so a quote row can exist with either end unset.
    /// </summary>
    public short? IdMoedaIndicador { get; set; }

    public short? IdMoedaCotacao { get; set; }

    public DateTime DataCotacao { get; set; }

    /// <summary>
    /// Decimal keeps the quote's fractional digits exact.
    /// </summary>
    public decimal Cotacao { get; set; }

    public virtual TcsMoedaIndicador IdMoedaCotacaoNavigation { get; set; }

    public virtual TcsMoedaIndicador IdMoedaIndicadorNavigation { get; set; }
}
