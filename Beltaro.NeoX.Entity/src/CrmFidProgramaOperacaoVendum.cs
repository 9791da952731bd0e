/*
 * Ties a string OperacaoVenda to a program. EventoGerado is an optional byte that is null when
 * unset. Beyond IdBeltaro, the class has no int id of its own.
 */
namespace Beltaro.NeoX.Entity;

public class CrmFidProgramaOperacaoVendum
{
    public int IdBeltaro { get; set; }

    public string OperacaoVenda { get; set; } = null!;

    public int IdFidPrograma { get; set; }

    public byte? EventoGerado { get; set; }

    public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;
}
