/*
 * Lookup entity at the top of the Tipo, Meio, Veiculo chain, holding the CrmCampanhaAcaoMeio rows
 * under it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_CAMPANHA_ACAO_TIPO.
/// </summary>
public partial class CrmCampanhaAcaoTipo
{
    public CrmCampanhaAcaoTipo()
    {
        // Empty set on construction, so a new type starts with no media.
        CrmCampanhaAcaoMeios = new HashSet<CrmCampanhaAcaoMeio>();
    }

    public int IdTipoAcao { get; set; }

    public string DescTipoAcao { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public virtual ICollection<CrmCampanhaAcaoMeio> CrmCampanhaAcaoMeios { get; set; }
}
