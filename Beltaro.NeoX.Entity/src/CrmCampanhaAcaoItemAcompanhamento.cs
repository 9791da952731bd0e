/*
 * Entity for one dated row of a campaign action's counts and values, with total and control-group
 * figures side by side.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO_ITEM_ACOMPANHAMENTO.
/// </summary>
public partial class CrmCampanhaAcaoItemAcompanhamento
{
    public int IdAcaoCampanha { get; set; }

    /// <summary>
    /// Not nullable, so an unset Data holds DateTime.MinValue rather than null.
    /// </summary>
    public DateTime Data { get; set; }

    public int IdBeltaro { get; set; }

    public int QtdComprasGrupoDeControle { get; set; }

    public int QtdComprasTotal { get; set; }

    public int QtdItensGrupoDeControle { get; set; }

    public int QtdItensTotal { get; set; }

    public int QtdRespostasGrupoDeControle { get; set; }

    public int QtdRespostasTotal { get; set; }

    /// <summary>
    /// Only the two Vlr fields are nullable; every Qtd field reads 0 when unset.
    /// </summary>
    public decimal? VlrComprasGrupoDeControle { get; set; }

    public decimal? VlrComprasTotal { get; set; }

    public virtual CrmCampanhaAcao IdAcaoCampanhaNavigation { get; set; } = null!;
}
