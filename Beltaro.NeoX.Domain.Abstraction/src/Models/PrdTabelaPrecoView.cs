/*
 * Code and description strings for one price table.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class PrdTabelaPrecoView
{
    public PrdTabelaPrecoView() { }

    public string CodTabelaPreco { get; set; }
    public string DescTabelaPreco { get; set; }
}
