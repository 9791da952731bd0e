/*
 * Holds a recipient's address list, created empty so entries can be added without a null check.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class TbcPfjDestinatarioView
{
    public TbcPfjDestinatarioView()
    {
        TbcPfjEnderecos = new List<TbcPfjEnderecoView>();
    }

    public List<TbcPfjEnderecoView> TbcPfjEnderecos { get; set; }
}
