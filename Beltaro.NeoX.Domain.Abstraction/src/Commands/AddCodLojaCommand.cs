/*
 * Pairs a store code with its description; customer and sales operation commands list it.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Commands;

public class AddCodLojaCommand
{
    public string CodLoja { get; set; } = default!;
    
    public string DescLoja { get; set; } = default!;
}
