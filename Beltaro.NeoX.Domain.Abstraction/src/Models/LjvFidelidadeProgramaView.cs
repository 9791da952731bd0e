/*
 * Holds a single description string for a loyalty program record.
 */
namespace Beltaro.NeoX.Domain.Abstraction.Models;

public class LjvFidelidadeProgramaView
{
    public LjvFidelidadeProgramaView() { }

    public string DescFidelidadePrograma { get; set; }
}
