/*
 * Links an item to an attendance seller view, which is created empty, so the item-to-seller path
 * starts non-null.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvAtendimentoItemVendedorView
{
    public LjvAtendimentoItemVendedorView() 
    {
        LjvAtendimentoVendedor = new LjvAtendimentoVendedorView();
    }

    public LjvAtendimentoVendedorView LjvAtendimentoVendedor { get; set; }
}
