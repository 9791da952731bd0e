namespace Beltaro.NeoX.Domain.Abstraction.Models;

/// <summary>
/// Payment condition code and description of a sale payment.
/// </summary>
public class LjvCondicaoPagamentoView
{
    public string CodigoCondPagto { get; set; }
    public string DescCondicaoPgto { get; set; }
}
