/*
 * A catalog keyed by a TcsAtributo, tied to one TbcBandeiraRede and optionally to one PrdColecao,
 * with a date range and its sales channels in PrdCatalogoCanalVenda, which starts as an empty set.
 */
using System;
using System.Collections.Generic;
namespace Beltaro.NeoX.Entity;

public class PrdCatalogo
{
    public PrdCatalogo()
    {
        PrdCatalogoCanalVenda = new HashSet<PrdCatalogoCanalVendum>();
    }

    public int IdBeltaro { get; set; }

    public int IdCatalogoAtributo { get; set; }

    public string? Obs { get; set; }

    public DateTime DataInicialCatalogo { get; set; }

    /// <summary>
    /// Nullable end date, so a catalog can have no end set, while the start date is required.
    /// </summary>
    public DateTime? DataFinalCatalogo { get; set; }

    public bool Inativo { get; set; }

    public int? IdColecaoAtributo { get; set; }

    /// <summary>
    /// Nullable bool, so an unset value is possible besides true and false.
    /// </summary>
    public bool? IndicaCatalogoLook { get; set; }

    public int IdBandeiraRede { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual TcsAtributo IdCatalogoAtributoNavigation { get; set; } = null!;

    public virtual PrdColecao? IdColecaoAtributoNavigation { get; set; }

    public virtual ICollection<PrdCatalogoCanalVendum> PrdCatalogoCanalVenda { get; set; }
}
