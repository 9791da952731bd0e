/*
 * Maps LX_CRM.CRM_PFJ_ATRIBUTO, linking a CrmPfj row to a required TcsAtributoDefinicao and an
 * optional TcsAtributo, with the free text kept in ValorInformado.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_PFJ_ATRIBUTO.
/// </summary>
public partial class CrmPfjAtributo
{
    public int IdCrmPfjAtributo { get; set; }

    /// <summary>
    /// Nullable, unlike IdAtributoDefinicao, so a row can exist with only a definition and a
    /// ValorInformado and no TcsAtributo.
    /// </summary>
    public int? IdAtributo { get; set; }

    public int IdAtributoDefinicao { get; set; }

    public long IdCrmPfj { get; set; }

    public int IdBeltaro { get; set; }

    public string? ValorInformado { get; set; }

    public virtual TcsAtributo? IdAtributoNavigation { get; set; }

    public virtual TcsAtributoDefinicao IdAtributoDefinicaoNavigation { get; set; } = null!;

    public virtual CrmPfj IdCrmPfjNavigation { get; set; } = null!;
}
