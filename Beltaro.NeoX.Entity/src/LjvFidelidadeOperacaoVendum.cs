/*
 * Joins an LjvFidelidadePrograma to an LjvOperacaoVenda under its own int key, with an Inativo
 * flag kept on the link itself.
 */
namespace Beltaro.NeoX.Entity;

public class LjvFidelidadeOperacaoVendum
{
    public int IdBeltaro { get; set; }

    public int IdLjvFidelidadeOperacaoVenda { get; set; }

    public int IdOperacaoVenda { get; set; }

    public short IdFidelidadePrograma { get; set; }

    public bool Inativo { get; set; }

    public virtual LjvFidelidadePrograma IdFidelidadeProgramaNavigation { get; set; } = null!;

    public virtual LjvOperacaoVenda IdOperacaoVendaNavigation { get; set; } = null!;
}
