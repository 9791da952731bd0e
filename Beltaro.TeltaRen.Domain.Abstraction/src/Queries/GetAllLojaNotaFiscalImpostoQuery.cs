/*
 * Request object keyed by branch, invoice number, series, tax id, print item and size subitem.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllLojaNotaFiscalImpostoQuery
{
    public string CodigoFilial { get; set; }

    public string NfNumero { get; set; }

    public string SerieNf { get; set; }

    public int? IdImposto { get; set; }

    public string ItemImpressao { get; set; }

    /// <summary>
    /// SubItemTamanho is a plain int, so an omitted value reads as 0.
    /// </summary>
    public int SubItemTamanho { get; set; }
}
