/*
 * Request object with three strings, CodigoFilial, NfNumero and SerieNf, all null by default.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllLojaEstoqueMovimentoQuery
{
    public string CodigoFilial { get; set; }

    public string NfNumero { get; set; }

    public string SerieNf { get; set; }
}
