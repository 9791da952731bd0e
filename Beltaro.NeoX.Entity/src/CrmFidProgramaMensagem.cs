/*
 * Holds one text message for a program, with a byte type in LxTipoMensagem and a link back to its
 * CrmFidPrograma.
 */
namespace Beltaro.NeoX.Entity;

public class CrmFidProgramaMensagem
{
    public int IdBeltaro { get; set; }

    public int IdFidProgramaMensagem { get; set; }

    public int IdFidPrograma { get; set; }

    public string Mensagem { get; set; } = null!;

    public byte LxTipoMensagem { get; set; }

    public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;
}
