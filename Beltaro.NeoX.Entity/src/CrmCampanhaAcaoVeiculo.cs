/*
 * Lookup entity between one CrmCampanhaAcaoMeio and the CrmCampanhaAcao rows that name it through
 * IdVeiculoAcao.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO_VEICULO.
/// </summary>
public partial class CrmCampanhaAcaoVeiculo
{
    public CrmCampanhaAcaoVeiculo()
    {
        CrmCampanhaAcaos = new HashSet<CrmCampanhaAcao>();
    }

    public int IdVeiculoAcao { get; set; }

    public string DescVeiculoAcao { get; set; } = null!;

    public int IdBeltaro { get; set; }

    /// <summary>
    /// Required, with a non-nullable navigation, so every CrmCampanhaAcaoVeiculo belongs to one
    /// CrmCampanhaAcaoMeio.
    /// </summary>
    public int IdMeioComunicacaoAcao { get; set; }

    public virtual CrmCampanhaAcaoMeio IdMeioComunicacaoAcaoNavigation { get; set; } = null!;

    public virtual ICollection<CrmCampanhaAcao> CrmCampanhaAcaos { get; set; }
}
