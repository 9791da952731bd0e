/*
 * Maps LX_CRM.CRM_SEGMENTO_CLIENTE, a lookup tied to one TbcBandeiraRede through a required
 * IdBandeiraRede. Its CrmPfjs collection pairs with CrmPfj.CrmSegmentoCliente.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_SEGMENTO_CLIENTE.
/// </summary>
public partial class CrmSegmentoCliente
{
    public CrmSegmentoCliente()
    {
        CrmPfjs = new HashSet<CrmPfj>();
    }

    public int IdCrmSegmentoCliente { get; set; }

    public string DescSegmentoCliente { get; set; } = null!;

    /// <summary>
    /// Required here, while CrmPfj.IdBandeiraRede is nullable.
    /// </summary>
    public int IdBandeiraRede { get; set; }

    public int IdBeltaro { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; }
}
