/*
 * Request object keyed by branch, invoice number, series, print item and size subitem.
 * SubItemTamanho defaults to 0.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllLojaNotaFiscalItemQuery
{
    public string CodigoFilial { get; set; }

    public string NfNumero { get; set; }

    public string SerieNf { get; set; }

    public string ItemImpressao { get; set; }

    public int SubItemTamanho { get; set; }
}
