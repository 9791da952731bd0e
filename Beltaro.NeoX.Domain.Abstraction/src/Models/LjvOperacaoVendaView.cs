/*
 * Code and description strings for one sale operation.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvOperacaoVendaView
{
    public LjvOperacaoVendaView() { }

    public string CodOperacao { get; set; }
    public string DescOperacao { get; set; }
}
