/*
 * Last-entry cost, average cost and cost date, each nullable so that an absent value is not read
 * as zero.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class StkCustoView
{
    public StkCustoView() { }

    public decimal? CustoUltimaEntrada { get; set; }

    public decimal? CustoMedio { get; set; }

    public DateTime? DataCusto { get; set; }
}
