/*
 * Request object keyed by branch, invoice, series, print item, size subitem and Nve.
 * SubItemTamanho defaults to 0.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllLojaNotaFiscalItemNveQuery
{
    public string CodigoFilial { get; set; }

    public string NfNumero { get; set; }

    public string SerieNf { get; set; }

    public string ItemImpressao { get; set; }

    public int SubItemTamanho { get; set; }

    public string Nve { get; set; }
}
