/*
 * Lookup entity for an action objective, with a required description and the CrmCampanhaAcao rows
 * that carry its IdObjetivoAcao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO_OBJETIVO_ACAO.
/// </summary>
public partial class CrmCampanhaAcaoObjetivoAcao
{
    /// <summary>
    /// Starts the action set empty, never null.
    /// </summary>
    public CrmCampanhaAcaoObjetivoAcao()
    {
        CrmCampanhaAcaos = new HashSet<CrmCampanhaAcao>();
    }

    public int IdObjetivoAcao { get; set; }

    public string DescObjetivoAcao { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public virtual ICollection<CrmCampanhaAcao> CrmCampanhaAcaos { get; set; }
}
