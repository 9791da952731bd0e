/*
 * Links one program to one store by pairing IdFidPrograma with IdLoja and exposing both related
 * objects. IdProgramaFilial is the link's own int id.
 */
namespace Beltaro.NeoX.Entity;

public class CrmFidProgramaFilial
{
    public int IdBeltaro { get; set; }

    public int IdProgramaFilial { get; set; }

    public int IdFidPrograma { get; set; }

    public int IdLoja { get; set; }

    public virtual CrmFidPrograma IdFidProgramaNavigation { get; set; } = null!;

    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
}
