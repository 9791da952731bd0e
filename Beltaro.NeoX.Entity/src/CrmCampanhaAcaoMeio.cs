/*
 * Entity for one communication medium under a CrmCampanhaAcaoTipo, holding the
 * CrmCampanhaAcaoVeiculo rows that name it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO_MEIO.
/// </summary>
public partial class CrmCampanhaAcaoMeio
{
    public CrmCampanhaAcaoMeio()
    {
        CrmCampanhaAcaoVeiculos = new HashSet<CrmCampanhaAcaoVeiculo>();
    }

    public int IdMeioComunicacaoAcao { get; set; }

    public string DescMeioComunicacaoAcao { get; set; } = null!;

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required link upward; the chain runs CrmCampanhaAcaoTipo, CrmCampanhaAcaoMeio,
    /// CrmCampanhaAcaoVeiculo, then CrmCampanhaAcao.
    /// </summary>
    public int IdTipoAcao { get; set; }

    public bool UsaLista { get; set; }

    public virtual CrmCampanhaAcaoTipo IdTipoAcaoNavigation { get; set; } = null!;

    public virtual ICollection<CrmCampanhaAcaoVeiculo> CrmCampanhaAcaoVeiculos { get; set; }
}
