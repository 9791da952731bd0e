/*
 * One entry of a PrdPack, with a required first TcsAtributo, optional second and third ones and an
 * optional integer QtdeMultiplo; the class does not check that filled slots match the pack's.
 */
namespace Beltaro.NeoX.Entity;

public class PrdPackItem
{
    public int IdBeltaro { get; set; }

    public int IdPackItem { get; set; }

    public int IdPack { get; set; }

    public int IdAtributoPack1 { get; set; }

    public int? IdAtributoPack2 { get; set; }

    public int? IdAtributoPack3 { get; set; }

    public int? QtdeMultiplo { get; set; }

    public virtual TcsAtributo IdAtributoPack1Navigation { get; set; } = null!;

    public virtual TcsAtributo? IdAtributoPack2Navigation { get; set; }

    public virtual TcsAtributo? IdAtributoPack3Navigation { get; set; }

    public virtual PrdPack IdPackNavigation { get; set; } = null!;
}
