/*
 * Request object keyed by branch, invoice and series. IdNfPagamento and Sequencial are nullable
 * and stay null when omitted.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.Queries;

public class GetAllLojaNotaFiscalPagamentoQuery
{
    public int? IdNfPagamento { get; set; }

    public string CodigoFilial { get; set; }

    public string NfNumero { get; set; }

    public string SerieNf { get; set; }

    public byte? Sequencial { get; set; }
}
