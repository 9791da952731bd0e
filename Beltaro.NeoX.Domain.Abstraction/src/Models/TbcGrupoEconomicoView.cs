/*
 * Economic group with an int id and a description string.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class TbcGrupoEconomicoView
{
    public TbcGrupoEconomicoView() { }

    public int IdMelravia { get; set; }

    public string DescGrupoEconomico { get; set; }
}
