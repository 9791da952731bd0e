/*
 * Attaches up to eight attribute ids and eight specification ids to one fiscal item, in numbered
 * slots. Slot 1 of each kind is a non-nullable int with a non-nullable reference, so a complete
 * record carries at least one attribute and one specification. Slots 2 to 8 are nullable, and
 * nothing in the class makes them fill in order, so slot 5 may be set while slot 3 is null.
 */
namespace Beltaro.NeoX.Entity;

public class PrdItemFiscalNve
{
    public int IdBeltaro { get; set; }

    public int IdItemFiscal { get; set; }

    public int IdNveAtributo1 { get; set; }

    public int? IdNveAtributo2 { get; set; }

    public int? IdNveAtributo3 { get; set; }

    public int? IdNveAtributo4 { get; set; }

    public int? IdNveAtributo5 { get; set; }

    public int? IdNveAtributo6 { get; set; }

    public int? IdNveAtributo7 { get; set; }

    public int? IdNveAtributo8 { get; set; }

    public int IdNveEspecificacao1 { get; set; }

    public int? IdNveEspecificacao2 { get; set; }

    public int? IdNveEspecificacao3 { get; set; }

    public int? IdNveEspecificacao4 { get; set; }

    public int? IdNveEspecificacao5 { get; set; }

    public int? IdNveEspecificacao6 { get; set; }

    public int? IdNveEspecificacao7 { get; set; }

    public int? IdNveEspecificacao8 { get; set; }

    /// <summary>
    /// Each numbered id has a reference property with the same number, such as IdNveAtributo3
    /// beside IdNveAtributo3Navigation; this class does not keep a pair in step, so changing a slot
    /// means setting both.
    /// </summary>
    public virtual PrdItemFiscal IdItemFiscalNavigation { get; set; } = null!;

    public virtual LcfNveAtributo IdNveAtributo1Navigation { get; set; } = null!;

    public virtual LcfNveAtributo? IdNveAtributo2Navigation { get; set; }

    public virtual LcfNveAtributo? IdNveAtributo3Navigation { get; set; }

    public virtual LcfNveAtributo? IdNveAtributo4Navigation { get; set; }

    public virtual LcfNveAtributo? IdNveAtributo5Navigation { get; set; }

    public virtual LcfNveAtributo? IdNveAtributo6Navigation { get; set; }

    public virtual LcfNveAtributo? IdNveAtributo7Navigation { get; set; }

    public virtual LcfNveAtributo? IdNveAtributo8Navigation { get; set; }

    public virtual LcfNveEspecificacao IdNveEspecificacao1Navigation { get; set; } = null!;

    public virtual LcfNveEspecificacao? IdNveEspecificacao2Navigation { get; set; }

    public virtual LcfNveEspecificacao? IdNveEspecificacao3Navigation { get; set; }

    public virtual LcfNveEspecificacao? IdNveEspecificacao4Navigation { get; set; }

    public virtual LcfNveEspecificacao? IdNveEspecificacao5Navigation { get; set; }

    public virtual LcfNveEspecificacao? IdNveEspecificacao6Navigation { get; set; }

    public virtual LcfNveEspecificacao? IdNveEspecificacao7Navigation { get; set; }

    public virtual LcfNveEspecificacao? IdNveEspecificacao8Navigation { get; set; }
}
