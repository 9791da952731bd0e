/*
 * Payment condition with a raw byte type, a code and a description; the inbound invoice header
 * refers to it.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LnfCondicaoPagamentoView
{
    public byte LxTipoCondPagto { get; set; }
    public string CodigoCondPagto { get; set; }
    public string DescCondicaoPgto { get; set; }
}
