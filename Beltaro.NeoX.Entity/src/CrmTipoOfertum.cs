/*
 * Maps LX_CRM.CRM_TIPO_OFERTA, a lookup with a required code and description and an optional
 * LxTipoOferta byte code. Its CrmCampanhaAcaos collection holds the CrmCampanhaAcao rows that
 * refer to it.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_TIPO_OFERTA.
/// </summary>
public partial class CrmTipoOfertum
{
    public CrmTipoOfertum()
    {
        CrmCampanhaAcaos = new HashSet<CrmCampanhaAcao>();
    }

    public int IdTipoOferta { get; set; }

    public string CodTipoOferta { get; set; } = null!;

    public string DescTipoOferta { get; set; } = null!;

    public int IdBeltaro { get; set; }

    public byte? LxTipoOferta { get; set; }

    public virtual ICollection<CrmCampanhaAcao> CrmCampanhaAcaos { get; set; }
}
