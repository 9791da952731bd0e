/*
 * Request object with five strings (branch, barcode, product, color, size), each null unless set.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetEstoqueProdutoSaldoQuery
{
    public string Filial { get; set; }

    public string CodigoBarra { get; set; }

    public string Produto { get; set; }

    public string Cor { get; set; }

    public string Tamanho { get; set; }
}
