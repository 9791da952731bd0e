/*
 * Holds one Mensagem text with its LxTipoMensagem for an LjvFidelidadePrograma, linked by the
 * short IdFidelidadePrograma.
 */
namespace Beltaro.NeoX.Entity;

public class LjvFidelidadeProgramaMensagem
{
    public int IdBeltaro { get; set; }

    public int IdFidelidadeProgramaMensagem { get; set; }

    public short IdFidelidadePrograma { get; set; }

    public string Mensagem { get; set; } = null!;

    public byte LxTipoMensagem { get; set; }

    public virtual LjvFidelidadePrograma IdFidelidadeProgramaNavigation { get; set; } = null!;
}
