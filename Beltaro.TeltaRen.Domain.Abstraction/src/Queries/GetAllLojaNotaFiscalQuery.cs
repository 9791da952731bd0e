/*
 * Request object with CodigoFilial, NfNumero and SerieNf strings, all null by default.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllLojaNotaFiscalQuery
{
    public string CodigoFilial { get; set; }

    public string NfNumero { get; set; }

    public string SerieNf { get; set; }
}
