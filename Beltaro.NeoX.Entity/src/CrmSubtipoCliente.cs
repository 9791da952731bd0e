/*
 * Maps LX_CRM.CRM_SUBTIPO_CLIENTE, a lookup that belongs to both a TbcBandeiraRede and a
 * CrmTipoCliente through two required keys. Its CrmPfjs collection pairs with
 * CrmPfj.CrmSubtipoCliente.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.NeoX.Entity;

/// <summary>
/// Row of the table LX_CRM.CRM_SUBTIPO_CLIENTE.
/// </summary>
public partial class CrmSubtipoCliente
{
    public CrmSubtipoCliente()
    {
        CrmPfjs = new HashSet<CrmPfj>();
    }

    public int IdCrmSubtipoCliente { get; set; }

    public string DescSubtipoCliente { get; set; } = null!;

    public int IdBandeiraRede { get; set; }

    /// <summary>
    /// CrmPfj stores IdCrmSubtipoCliente and IdCrmTipoCliente as separate nullable columns. These
    /// classes do not themselves check that a chosen subtype belongs to the chosen type.
    /// </summary>
    public int IdCrmTipoCliente { get; set; }

    public int IdBeltaro { get; set; }

    public virtual TbcBandeiraRede IdBandeiraRedeNavigation { get; set; } = null!;

    public virtual CrmTipoCliente IdCrmTipoClienteNavigation { get; set; } = null!;

    public virtual ICollection<CrmPfj> CrmPfjs { get; set; }
}
