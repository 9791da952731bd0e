/*
 * Pairs a store code with its name in two strings and has no links to other entities.
 */
namespace Beltaro.TeltaRen.Entity;

public class LojasVarejoInventario
{
    public string CodigoFilial { get; set; } = null!;

    public string Filial { get; set; } = null!;
}
