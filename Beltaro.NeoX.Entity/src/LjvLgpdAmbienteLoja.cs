/*
 * A join row that ties one LjvLgpdAmbiente to one LjvLoja and one TbcFilial and also carries the
 * IdMelravia group. Those four keys are non-nullable ints, while IdBandeiraRede is optional.
 */
namespace Beltaro.NeoX.Entity;

public partial class LjvLgpdAmbienteLoja
{
    public int IdBeltaro { get; set; }

    public int IdMelravia { get; set; }

    public int? IdBandeiraRede { get; set; }

    public long IdLgpdAmbiente { get; set; }

    public long IdLgpdAmbienteLoja { get; set; }

    public int IdFilialPfj { get; set; }

    public int IdLoja { get; set; }

    public virtual TbcBandeiraRede? IdBandeiraRedeNavigation { get; set; }

    public virtual TbcFilial IdFilialPfjNavigation { get; set; } = null!;

    public virtual TbcGrupoEconomico IdMelraviaNavigation { get; set; } = null!;

    public virtual LjvLgpdAmbiente IdLgpdAmbienteNavigation { get; set; } = null!;

    /// <summary>
    /// Inverse of LjvLoja.LjvLgpdAmbienteLojas.
    /// </summary>
    public virtual LjvLoja IdLojaNavigation { get; set; } = null!;
}
