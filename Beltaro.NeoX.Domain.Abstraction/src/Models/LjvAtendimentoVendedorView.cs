/*
 * Pairs an optional commission value with a seller view that the constructor creates empty.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoVendedorView
{
    public LjvAtendimentoVendedorView()
    {
        LjvVendedor = new LjvVendedorView();
    }

    public decimal? ValorComissao { get; set; }

    public LjvVendedorView LjvVendedor { get; set; }
}
